/*
 * Kinds of event entry, tagged PublicEntry, TourEntry or WizardEntry: Note carries only
 * PublicEntry, while Mixed and Undefined carry none. Undefined is -1, so default(EventEntryKind)
 * is Note.
 */
#region


#endregion

namespace Pellavo.Data.Rules
{
    public enum EventEntryKind
    {
        [PublicEntry]
        Note,
        [PublicEntry, WizardEntry]
        Taxon,
        [PublicEntry, WizardEntry]
        Accession,
        [PublicEntry, TourEntry, WizardEntry]
        Item,
        [PublicEntry, TourEntry, WizardEntry]
        Location,
        [PublicEntry, TourEntry, WizardEntry]
        Feature,
        Mixed = 99,                       //both taxon and accession is allowed
        Undefined = -1
    }
}
