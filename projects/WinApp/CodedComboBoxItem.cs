/*
 * Wraps five arbitrary values as a combo-box item whose Value is the item itself, so the editor
 * holds the whole item. Equality and display text rely on the key and code text, which are
 * computed once in the constructor.
 */
using System;
using Caltevan.Data.Rules;
using DevExpress.XtraEditors.Controls;

internal sealed class CodedComboBoxItem : ComboBoxItem
{
    public object Source;
    public object CodeValue;
    public object Extra;
    public object Key;
    public object Flag;

    private string codeText;
    private string keyText;
    private int flagValue;

    public CodedComboBoxItem(object source, object codeValue, object extra, object key, object flag)
    {
        Source = source;
        CodeValue = codeValue;
        Extra = extra;
        Key = key;
        Flag = flag;
        codeText = Field.ToString(CodeValue);
        keyText = Field.ToString(Key);
        // A null Flag converts to 0. A value that cannot convert to an int throws here.
        flagValue = Convert.ToInt32(Flag);
        Value = this;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        // Compares by key text, so a raw key value, or another item with the same key, counts
        // as equal.
        CodedComboBoxItem other = obj as CodedComboBoxItem;
        return (other != null ? other.keyText : Field.ToString(obj)).Equals(keyText);
    }

    public override string ToString()
    {
        // Only a flag of exactly 1 drops the leading prefix text; any other value, including 0
        // from a null flag, keeps it.
        string prefix = flagValue == 1 ? string.Empty : LocalizedText.Get(-2069525681);
        return prefix + keyText + LocalizedText.Get(-2069525693) + codeText + LocalizedText.Get(-2069525644);
    }
}
