// fj is the obfuscator's alias for the two code look-ups of CodeListLookup (same arguments, same
// result): it hands on to them and decodes nothing.
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

internal static class fj
{
    internal static CodeListTableRow bgj(CodeDataSet dataSet, object collIds, object codeValue, CodeListType codeListType)
    {
        return CodeListLookup.FindByCodeValue(dataSet, collIds, codeValue, codeListType);
    }

    internal static CodeListTableRow bgk(CodeDataSet dataSet, object collIds, object codeId, CodeListType codeListType)
    {
        return CodeListLookup.FindByCodeId(dataSet, collIds, codeId, codeListType);
    }
}
