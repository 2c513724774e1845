/*
 * Builds a fixed, case-insensitive table from string keys to ColumnMapping entries and resolves
 * incoming keys against it. The constructor fills the table once: literal entries, a loop that
 * makes ten numbered copies of one block, and three bare prefix entries. Every key and argument
 * comes from StringLookup.ak, and a repeated key makes construction throw. TryGetMapping tries an
 * exact match, then the three prefixes in a fixed order, then a language-split or suffixed form of
 * the key. It writes the requested key into bs or bt of the returned mapping, depending on which
 * route succeeded.
 */
using Pellavo.Data.Import.Core;

/// <summary>
/// Every member is per instance, so each new MappingCatalog rebuilds the whole table in its
/// constructor. The class is sealed and not partial, so the dictionary below is all the state there
/// is. The constructor only adds to it, and TryGetMapping only reads it.
/// </summary>
internal sealed class MappingCatalog
{
    /// <summary>
    /// Keys compare with OrdinalIgnoreCase, so lookups match regardless of letter case. Two
    /// registrations that differ only in case therefore count as the same key, and Dictionary.Add
    /// throws ArgumentException on the second one, which aborts construction. The field is not
    /// readonly, but no member removes or replaces entries after the constructor has run.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, ColumnMapping> mappings = new System.Collections.Generic.Dictionary<string, ColumnMapping>((System.StringComparer.OrdinalIgnoreCase));

    /// <summary>
    /// Registers every entry in one pass. Insertion order has no effect on lookups, because
    /// TryGetMapping only calls TryGetValue and never enumerates; order only decides which of two
    /// colliding Add calls throws. Consecutive entries mostly share their first ColumnMapping
    /// argument, so the list reads as blocks. The overload chosen for each entry decides whether it
    /// also gets a second string, an ExConvType, a boolean flag or a loop index.
    /// </summary>
    public MappingCatalog()
    {
        // Two different keys get mappings built from the same single argument, so either key
        // resolves to an equivalent entry. Each Add constructs its own ColumnMapping, so the two
        // entries are separate objects even though their arguments match.
        mappings.Add(StringLookup.ak(1771042622), new ColumnMapping(StringLookup.ak(1771042605)));
        mappings.Add(StringLookup.ak(1771042651), new ColumnMapping(StringLookup.ak(1771042605)));
        // This block shares ak(1771042674) as its first argument. ExConvType.Genus appears only in
        // this first entry of the whole table. The rest of the block passes either no conversion
        // or MultiLingual, and none of its entries passes the boolean flag that many later blocks
        // set.
        mappings.Add(StringLookup.ak(1771042630), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042661), ExConvType.Genus));
        mappings.Add(StringLookup.ak(1771042709), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042695)));
        mappings.Add(StringLookup.ak(1771042738), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042725)));
        // Two keys, each with its own second argument, both carry MultiLingual. The conversion is
        // chosen per entry and is never inherited from neighbouring entries, so a key added to
        // this block must state its conversion explicitly.
        mappings.Add(StringLookup.ak(1771042769), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042761), ExConvType.MultiLingual));
        mappings.Add(StringLookup.ak(1771042808), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042325), ExConvType.MultiLingual));
        // The second argument here, ak(1771042367), is also registered as a key in the next block.
        // The same StringLookup.ak argument can therefore be a target in one entry and a lookup
        // key in another, and renaming it affects both.
        mappings.Add(StringLookup.ak(1771042313), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042367)));
        mappings.Add(StringLookup.ak(1771042350), new ColumnMapping(StringLookup.ak(1771042674), StringLookup.ak(1771042397)));
        // This large block is keyed on ak(1771042400). Its first entries pass only the first
        // argument and an ExConvType (TaxonName or InfraType) and have no second argument. Entries
        // further down add a second argument, which is often equal to the key itself.
        mappings.Add(StringLookup.ak(1771042419), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771042450), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        // From here the entries repeat InfraType, TaxonName and then no conversion, three times
        // over, before a final TaxonName and a plain entry. Nothing derives one key from another,
        // so every key that needs a given conversion must be listed on its own.
        mappings.Add(StringLookup.ak(1771042438), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.InfraType));
        mappings.Add(StringLookup.ak(1771042489), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771042472), new ColumnMapping(StringLookup.ak(1771042400)));
        mappings.Add(StringLookup.ak(1771042525), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.InfraType));
        mappings.Add(StringLookup.ak(1771042508), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771042559), new ColumnMapping(StringLookup.ak(1771042400)));
        mappings.Add(StringLookup.ak(1771042064), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.InfraType));
        mappings.Add(StringLookup.ak(1771042051), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771042098), new ColumnMapping(StringLookup.ak(1771042400)));
        mappings.Add(StringLookup.ak(1771042087), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771042133), new ColumnMapping(StringLookup.ak(1771042400)));
        // TradeName occurs only in this entry of the whole table. The overload with a first
        // argument and an ExConvType leaves the entry without a second argument, like the entries
        // before it.
        mappings.Add(StringLookup.ak(1771042121), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TradeName));
        // This is the first entry of the block to combine a second argument with a conversion. It
        // uses the string, string, ExConvType overload with Bool, and the two TaxonName entries
        // after it use the same form.
        mappings.Add(StringLookup.ak(1771042169), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771042159), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771042176), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771042232), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771042220), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771042244), ExConvType.TaxonName));
        // In this entry the key and the second argument are the same StringLookup.ak value, and
        // several entries below follow the same pattern. Other entries map a different key onto
        // such a value, so two keys end at the same target.
        mappings.Add(StringLookup.ak(1771042296), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771042296)));
        mappings.Add(StringLookup.ak(1771042287), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041795)));
        mappings.Add(StringLookup.ak(1771041843), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041824)));
        mappings.Add(StringLookup.ak(1771041838), new ColumnMapping(StringLookup.ak(1771042400)));
        // The key ak(1771042367) is the second argument of an entry in the preceding
        // ak(1771042674) block. One value therefore works both as a lookup key and as a target.
        mappings.Add(StringLookup.ak(1771042367), new ColumnMapping(StringLookup.ak(1771042400)));
        // ak(1771041905) as a second argument recurs in many blocks below, often as their last
        // entry. The same value is also registered as a key of its own in the ak(1771037220)
        // block, so changing it touches many blocks at once.
        mappings.Add(StringLookup.ak(1771041887), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041905)));
        mappings.Add(StringLookup.ak(1771041919), new ColumnMapping(StringLookup.ak(1771042400), ExConvType.TaxonName));
        // Four self-referencing entries in a row follow. Because the key and the second argument
        // are the same argument, a lookup under each of these keys yields a mapping whose second
        // argument equals the requested key.
        mappings.Add(StringLookup.ak(1771041903), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041903)));
        mappings.Add(StringLookup.ak(1771041949), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041949)));
        mappings.Add(StringLookup.ak(1771041928), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041928)));
        mappings.Add(StringLookup.ak(1771041974), new ColumnMapping(StringLookup.ak(1771042400), StringLookup.ak(1771041974)));
        // This block is keyed on ak(1771042010). Every entry in it except the Bool one passes the
        // flag as true. Most targets are reached by a pair of keys that share one second argument,
        // so two spellings lead to the same target.
        mappings.Add(StringLookup.ak(1771041956), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041992), true));
        mappings.Add(StringLookup.ak(1771042046), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041992), true));
        mappings.Add(StringLookup.ak(1771041552), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041546), true));
        mappings.Add(StringLookup.ak(1771041569), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041546), true));
        mappings.Add(StringLookup.ak(1771041616), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041610), true));
        mappings.Add(StringLookup.ak(1771041633), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041610), true));
        mappings.Add(StringLookup.ak(1771041680), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041610), true));
        mappings.Add(StringLookup.ak(1771041673), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041725), true));
        mappings.Add(StringLookup.ak(1771041746), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041725), true));
        mappings.Add(StringLookup.ak(1771041730), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041725), true));
        mappings.Add(StringLookup.ak(1771041787), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041771), true));
        mappings.Add(StringLookup.ak(1771041308), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041771), true));
        // Date pairs use the four-argument overload, which takes both an ExConvType and the flag.
        // Both keys of the pair carry Date, so a value read under either key gets the same
        // conversion.
        mappings.Add(StringLookup.ak(1771041329), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041313), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771041361), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041313), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771041346), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041399), true));
        // This key gets no second argument, and the next entry uses the same ak(1771041384) as its
        // second argument: one key stands alone and another key points at it. The same pattern
        // follows at once for ak(1771041420) and comes back in several blocks below.
        mappings.Add(StringLookup.ak(1771041384), new ColumnMapping(StringLookup.ak(1771042010), true));
        mappings.Add(StringLookup.ak(1771041436), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041384), true));
        mappings.Add(StringLookup.ak(1771041420), new ColumnMapping(StringLookup.ak(1771042010), true));
        mappings.Add(StringLookup.ak(1771041441), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041420), true));
        // This MultiLingual pair carries the flag as well. In the ak(1771042674) block
        // MultiLingual appears without it, so the flag and the conversion vary independently
        // across the table.
        mappings.Add(StringLookup.ak(1771041454), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041480), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771041533), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041480), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771041040), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041036), true));
        mappings.Add(StringLookup.ak(1771041036), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041036), true));
        mappings.Add(StringLookup.ak(1771041061), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041112), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771041094), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041151), true));
        mappings.Add(StringLookup.ak(1771041151), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041151), true));
        // Two keys reuse ak(1771042725) as their second argument. The same value appears in the
        // ak(1771042674) block without the flag. The flag and the conversion belong to each entry,
        // not to the shared second argument.
        mappings.Add(StringLookup.ak(1771041169), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771042725), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771041154), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771042725), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771041213), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041198), true));
        mappings.Add(StringLookup.ak(1771041244), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041269), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771041253), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041905), true));
        // This is the only entry of its block without the flag. It uses the
        // first-argument-plus-ExConvType overload, so it also has no second argument, unlike its
        // neighbours.
        mappings.Add(StringLookup.ak(1771040790), new ColumnMapping(StringLookup.ak(1771042010), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771040776), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040800), true));
        mappings.Add(StringLookup.ak(1771040853), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040839), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771040887), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040887), true));
        mappings.Add(StringLookup.ak(1771040871), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040924), true));
        mappings.Add(StringLookup.ak(1771040910), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040935), true));
        mappings.Add(StringLookup.ak(1771040985), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040985), true));
        mappings.Add(StringLookup.ak(1771040971), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771040985), true));
        mappings.Add(StringLookup.ak(1771041022), new ColumnMapping(StringLookup.ak(1771042010), StringLookup.ak(1771041022), true));
        // This bare prefix entry has a single argument that no other entry shares. TryGetMapping
        // falls back to it when a key starts with ak(1771044624) and has no exact match, and then
        // stores the full requested key in bs. Removing or renaming this entry turns that fallback
        // off.
        mappings.Add(StringLookup.ak(1771044624), new ColumnMapping(StringLookup.ak(1771044636)));
        // This short block is keyed on ak(1771044646). None of its entries passes the flag or a
        // conversion. Its second arguments include ak(1771042761) and ak(1771041905), both of
        // which also serve as targets in other blocks.
        mappings.Add(StringLookup.ak(1771044622), new ColumnMapping(StringLookup.ak(1771044646), StringLookup.ak(1771044702)));
        mappings.Add(StringLookup.ak(1771044723), new ColumnMapping(StringLookup.ak(1771044646), StringLookup.ak(1771044717)));
        mappings.Add(StringLookup.ak(1771044766), new ColumnMapping(StringLookup.ak(1771044646), StringLookup.ak(1771042761)));
        mappings.Add(StringLookup.ak(1771044788), new ColumnMapping(StringLookup.ak(1771044646), StringLookup.ak(1771044782)));
        mappings.Add(StringLookup.ak(1771044831), new ColumnMapping(StringLookup.ak(1771044646), StringLookup.ak(1771041905)));
        // This block is keyed on ak(1771044371). It mixes flagged entries, Bool entries without
        // the flag, and two Date pairs that carry both Date and the flag. The ak(1771033654) block
        // later reuses four of its second arguments and keeps Bool on the same two.
        mappings.Add(StringLookup.ak(1771044858), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044360), true));
        mappings.Add(StringLookup.ak(1771044411), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044432), true));
        mappings.Add(StringLookup.ak(1771044419), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044473), true));
        mappings.Add(StringLookup.ak(1771044454), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044508), true));
        mappings.Add(StringLookup.ak(1771044493), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044514)));
        mappings.Add(StringLookup.ak(1771044526), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044551)));
        // The two Bool entries use the string, string, ExConvType overload and no flag, while the
        // entries around them set the flag. A new Bool entry here would need the same overload to
        // behave alike.
        mappings.Add(StringLookup.ak(1771044595), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044589), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771044122), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044148), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771044133), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044160), true));
        mappings.Add(StringLookup.ak(1771044210), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044241), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771044227), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044241), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771044259), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771044289), true));
        mappings.Add(StringLookup.ak(1771044338), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771043856), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771043845), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771043856), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771043876), new ColumnMapping(StringLookup.ak(1771044371), StringLookup.ak(1771041905), true));
        // Only the MultiLingual pair in the middle of this ak(1771043952) block carries the flag.
        // The other three entries pass just the two strings, so the flag is absent for them.
        mappings.Add(StringLookup.ak(1771043935), new ColumnMapping(StringLookup.ak(1771043952), StringLookup.ak(1771043941)));
        mappings.Add(StringLookup.ak(1771043987), new ColumnMapping(StringLookup.ak(1771043952), StringLookup.ak(1771043974)));
        mappings.Add(StringLookup.ak(1771044026), new ColumnMapping(StringLookup.ak(1771043952), StringLookup.ak(1771044050), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771044037), new ColumnMapping(StringLookup.ak(1771043952), StringLookup.ak(1771044050), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771044067), new ColumnMapping(StringLookup.ak(1771043952), StringLookup.ak(1771043606)));
        // This entry reuses ak(1771041919), which is a key in the ak(1771042400) block, as its
        // second argument, and repeats the TaxonName conversion that key carries there. The
        // ak(1771033401) block does the same further down.
        mappings.Add(StringLookup.ak(1771043590), new ColumnMapping(StringLookup.ak(1771043642), StringLookup.ak(1771041919), ExConvType.TaxonName));
        mappings.Add(StringLookup.ak(1771043628), new ColumnMapping(StringLookup.ak(1771043642), StringLookup.ak(1771043651)));
        mappings.Add(StringLookup.ak(1771043663), new ColumnMapping(StringLookup.ak(1771043642), StringLookup.ak(1771041905)));
        // Four plain entries are followed by a flagged one. The ak(1771035493) block below repeats
        // the last four second arguments in the same order, including the flagged ak(1771041905)
        // entry at the end.
        mappings.Add(StringLookup.ak(1771043684), new ColumnMapping(StringLookup.ak(1771043739), StringLookup.ak(1771043726)));
        mappings.Add(StringLookup.ak(1771043744), new ColumnMapping(StringLookup.ak(1771043739), StringLookup.ak(1771043798)));
        mappings.Add(StringLookup.ak(1771043776), new ColumnMapping(StringLookup.ak(1771043739), StringLookup.ak(1771043832)));
        mappings.Add(StringLookup.ak(1771043817), new ColumnMapping(StringLookup.ak(1771043739), StringLookup.ak(1771043358)));
        mappings.Add(StringLookup.ak(1771043340), new ColumnMapping(StringLookup.ak(1771043739), StringLookup.ak(1771041905), true));
        // This block opens with a self-referencing entry. Its ak(1771043452) and ak(1771043458)
        // second arguments come back in the ak(1771035423) block, and ak(1771043458) also appears
        // in flagged entries of other blocks.
        mappings.Add(StringLookup.ak(1771043366), new ColumnMapping(StringLookup.ak(1771043417), StringLookup.ak(1771043366)));
        mappings.Add(StringLookup.ak(1771043400), new ColumnMapping(StringLookup.ak(1771043417), StringLookup.ak(1771043452)));
        mappings.Add(StringLookup.ak(1771043437), new ColumnMapping(StringLookup.ak(1771043417), StringLookup.ak(1771043458)));
        mappings.Add(StringLookup.ak(1771043508), new ColumnMapping(StringLookup.ak(1771043417), StringLookup.ak(1771043497)));
        // This long block is keyed on ak(1771043523), and most of its entries carry the flag.
        // Several keys are registered without a second argument and then named as the second
        // argument of a following key. The ak(1771026229) block near the end reuses most of these
        // targets in nearly the same order.
        mappings.Add(StringLookup.ak(1771043543), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043543)));
        mappings.Add(StringLookup.ak(1771043570), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043570), true));
        mappings.Add(StringLookup.ak(1771043556), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043094), true));
        mappings.Add(StringLookup.ak(1771043094), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043094), true));
        mappings.Add(StringLookup.ak(1771043076), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043076), true));
        mappings.Add(StringLookup.ak(1771043124), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043106), true));
        mappings.Add(StringLookup.ak(1771043155), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043137), true));
        // This key has no second argument, and no other entry of this block names it as a target.
        // The ak(1771026229) block uses ak(1771043150) as a second argument.
        mappings.Add(StringLookup.ak(1771043150), new ColumnMapping(StringLookup.ak(1771043523), true));
        mappings.Add(StringLookup.ak(1771043199), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043216), true));
        mappings.Add(StringLookup.ak(1771043209), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043216), true));
        mappings.Add(StringLookup.ak(1771043255), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043238), true));
        mappings.Add(StringLookup.ak(1771043293), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043238), true));
        mappings.Add(StringLookup.ak(1771043273), new ColumnMapping(StringLookup.ak(1771043523), true));
        mappings.Add(StringLookup.ak(1771043322), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043273), true));
        mappings.Add(StringLookup.ak(1771043304), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043304), true));
        mappings.Add(StringLookup.ak(1771042845), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042845), true));
        // ak(1771042869) and ak(1771042899) are each registered alone and then named by one key
        // directly after them and by two more keys further on. A lookup under any of these keys
        // yields a mapping built from the same first argument.
        mappings.Add(StringLookup.ak(1771042869), new ColumnMapping(StringLookup.ak(1771043523), true));
        mappings.Add(StringLookup.ak(1771042852), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771042899), new ColumnMapping(StringLookup.ak(1771043523), true));
        mappings.Add(StringLookup.ak(1771042882), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771042929), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771042942), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771042920), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771042968), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771042949), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771042993), true));
        // Two entries without the flag or a second argument interrupt the run. Their keys,
        // ak(1771042978) and ak(1771043033), are used as second arguments elsewhere: the first in
        // the numbered loop, and both in the ak(1771026229) block.
        mappings.Add(StringLookup.ak(1771042978), new ColumnMapping(StringLookup.ak(1771043523)));
        mappings.Add(StringLookup.ak(1771043033), new ColumnMapping(StringLookup.ak(1771043523)));
        mappings.Add(StringLookup.ak(1771043021), new ColumnMapping(StringLookup.ak(1771043523), true));
        mappings.Add(StringLookup.ak(1771043071), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771043055), true));
        mappings.Add(StringLookup.ak(1771038465), new ColumnMapping(StringLookup.ak(1771043523), StringLookup.ak(1771041905), true));
        // This block is keyed on ak(1771038498). Several of its second arguments are registered as
        // keys in the ak(1771037220) block further down: ak(1771038545), ak(1771038611),
        // ak(1771038606), ak(1771038638) and ak(1771038707). ak(1771038707) keeps its Date
        // conversion there too.
        mappings.Add(StringLookup.ak(1771038512), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771038545)));
        mappings.Add(StringLookup.ak(1771038531), new ColumnMapping(StringLookup.ak(1771038498)));
        // ak(1771041112) is a second argument here, and it is also registered as a key, with the
        // flag, in the ak(1771037220) block. The target of one entry is thus reachable as a key in
        // its own right.
        mappings.Add(StringLookup.ak(1771038542), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771041112), true));
        mappings.Add(StringLookup.ak(1771038560), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771038611), true));
        mappings.Add(StringLookup.ak(1771038622), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771038606), true));
        mappings.Add(StringLookup.ak(1771038650), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771038638), true));
        mappings.Add(StringLookup.ak(1771038686), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771038707), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771038688), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771038707), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771038230), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771042725), true));
        mappings.Add(StringLookup.ak(1771038214), new ColumnMapping(StringLookup.ak(1771038498), StringLookup.ak(1771041905), true));
        // This block is keyed on ak(1771038253) and holds two parallel runs of entries. This run
        // and the one that starts at the second LocationCategory entry mostly use the same second
        // arguments and conversions in the same order, so most targets have two keys. Editing one
        // run changes nothing in the other.
        mappings.Add(StringLookup.ak(1771038264), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038272), ExConvType.LocationCategory));
        mappings.Add(StringLookup.ak(1771038321), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038304)));
        mappings.Add(StringLookup.ak(1771038318), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038343)));
        mappings.Add(StringLookup.ak(1771038395), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038380)));
        mappings.Add(StringLookup.ak(1771038428), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038451), ExConvType.MultiLingual));
        // LocationLongCode goes with two different second arguments. ak(1771037976) appears again
        // in the numbered loop, where three keys per copy share it with the same conversion.
        mappings.Add(StringLookup.ak(1771038435), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037976), ExConvType.LocationLongCode));
        mappings.Add(StringLookup.ak(1771037964), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037995), ExConvType.LocationLongCode));
        mappings.Add(StringLookup.ak(1771038021), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038072), true));
        mappings.Add(StringLookup.ak(1771038055), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038104), true));
        mappings.Add(StringLookup.ak(1771038092), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038117), true));
        mappings.Add(StringLookup.ak(1771038166), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038157), true));
        mappings.Add(StringLookup.ak(1771038205), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038157), true));
        mappings.Add(StringLookup.ak(1771037714), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037705), true));
        mappings.Add(StringLookup.ak(1771037753), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037705), true));
        mappings.Add(StringLookup.ak(1771037777), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771041905), true));
        // LocationPublish appears only with ak(1771037821), and only in the two runs of this
        // block. The ak(1771035737) block passes the same second argument with Bool instead, which
        // shows that each entry fixes its own conversion.
        mappings.Add(StringLookup.ak(1771037767), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037821), ExConvType.LocationPublish));
        mappings.Add(StringLookup.ak(1771037803), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037854), ExConvType.Bool));
        // The second run starts here. It repeats the first run's targets but leaves out the
        // ak(1771038117) entry, and it adds a flagged MultiLingual entry on ak(1771042725) and a
        // flagged entry on ak(1771037695).
        mappings.Add(StringLookup.ak(1771037837), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038272), ExConvType.LocationCategory));
        mappings.Add(StringLookup.ak(1771037887), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038304)));
        mappings.Add(StringLookup.ak(1771037871), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038343)));
        mappings.Add(StringLookup.ak(1771037893), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038380)));
        mappings.Add(StringLookup.ak(1771037943), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038451), ExConvType.MultiLingual));
        mappings.Add(StringLookup.ak(1771037931), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037976), ExConvType.LocationLongCode));
        mappings.Add(StringLookup.ak(1771037441), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037995), ExConvType.LocationLongCode));
        mappings.Add(StringLookup.ak(1771037501), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038072), true));
        mappings.Add(StringLookup.ak(1771037521), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038104), true));
        mappings.Add(StringLookup.ak(1771037507), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038157), true));
        mappings.Add(StringLookup.ak(1771037559), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771038157), true));
        mappings.Add(StringLookup.ak(1771037549), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037705), true));
        mappings.Add(StringLookup.ak(1771037569), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037705), true));
        mappings.Add(StringLookup.ak(1771037622), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771042725), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771037651), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771037638), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037695), true));
        mappings.Add(StringLookup.ak(1771037679), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037821), ExConvType.LocationPublish));
        mappings.Add(StringLookup.ak(1771037186), new ColumnMapping(StringLookup.ak(1771038253), StringLookup.ak(1771037854), ExConvType.Bool));
        // This is the largest literal block, keyed on ak(1771037220). Many of its keys are
        // StringLookup.ak arguments that other blocks use as second arguments, such as
        // ak(1771038611), ak(1771041905) and ak(1771041112). Those values are targets elsewhere
        // and keys here.
        mappings.Add(StringLookup.ak(1771037238), new ColumnMapping(StringLookup.ak(1771037220)));
        mappings.Add(StringLookup.ak(1771037273), new ColumnMapping(StringLookup.ak(1771037220)));
        mappings.Add(StringLookup.ak(1771037253), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771037301), new ColumnMapping(StringLookup.ak(1771037220)));
        // ak(1771037329) is named as the second argument of this key and is then registered as a
        // key of its own with no second argument. Both spellings stay resolvable, and both entries
        // carry the flag.
        mappings.Add(StringLookup.ak(1771037283), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037329), true));
        mappings.Add(StringLookup.ak(1771037329), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771037315), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771038611), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771037361), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771038638), new ColumnMapping(StringLookup.ak(1771037220), true));
        // Four Date entries with the flag and no second argument follow. Of these keys,
        // ak(1771038707) carries Date as a second argument in the ak(1771038498) block as well.
        mappings.Add(StringLookup.ak(1771038707), new ColumnMapping(StringLookup.ak(1771037220), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771037348), new ColumnMapping(StringLookup.ak(1771037220), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771037398), new ColumnMapping(StringLookup.ak(1771037220), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771037384), new ColumnMapping(StringLookup.ak(1771037220), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771037439), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771037418), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036954), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036940), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036963), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771041269), ExConvType.MultiLingual, true));
        // ak(1771041905) is registered as a key here, so a lookup by that value finds this entry,
        // while many other blocks only use the same value as their second argument. The next entry
        // maps yet another key onto it.
        mappings.Add(StringLookup.ak(1771041905), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771037014), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771037001), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040800), true));
        mappings.Add(StringLookup.ak(1771037055), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037055), true));
        // Two entries without the flag share ak(1771037073) as their second argument, the first
        // being self-referencing. The ak(1771033401) block later points at the same value.
        mappings.Add(StringLookup.ak(1771037073), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037073)));
        mappings.Add(StringLookup.ak(1771037057), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037073)));
        mappings.Add(StringLookup.ak(1771037106), new ColumnMapping(StringLookup.ak(1771037220), true));
        // This Date pair has no flag, unlike the flagged Date entries just above. It shows again
        // that the flag and the conversion are chosen separately for each entry.
        mappings.Add(StringLookup.ak(1771037094), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037094), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771037140), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037094), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771037127), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037127), true));
        mappings.Add(StringLookup.ak(1771037176), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771037127), true));
        mappings.Add(StringLookup.ak(1771037161), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036699), true));
        mappings.Add(StringLookup.ak(1771036685), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036699), true));
        mappings.Add(StringLookup.ak(1771036731), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036731), true));
        mappings.Add(StringLookup.ak(1771036714), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036714), true));
        mappings.Add(StringLookup.ak(1771036766), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036750), true));
        mappings.Add(StringLookup.ak(1771036750), new ColumnMapping(StringLookup.ak(1771037220), true));
        // ak(1771041112) is named as a second argument and then registered directly as a key, and
        // the next six entries repeat this key-then-target arrangement for three more values.
        // Renaming one of these values would affect two entries.
        mappings.Add(StringLookup.ak(1771036770), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771041112), true));
        mappings.Add(StringLookup.ak(1771041112), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036820), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036807), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036820), true));
        mappings.Add(StringLookup.ak(1771036851), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036836), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036851), true));
        mappings.Add(StringLookup.ak(1771036880), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771036867), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036880), true));
        mappings.Add(StringLookup.ak(1771036876), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036926), true));
        mappings.Add(StringLookup.ak(1771036926), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771036926), true));
        // Flagged keys without a second argument follow, mixed with three keys that share
        // ak(1771040544). That value is later reused as a second argument in the ak(1771025675)
        // block.
        mappings.Add(StringLookup.ak(1771040535), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040523), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040544), true));
        mappings.Add(StringLookup.ak(1771040594), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040544), true));
        mappings.Add(StringLookup.ak(1771040583), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040544), true));
        mappings.Add(StringLookup.ak(1771040628), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040615), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040663), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040643), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771038545), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040691), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040674), true));
        mappings.Add(StringLookup.ak(1771040674), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040729), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040710), true));
        mappings.Add(StringLookup.ak(1771040710), new ColumnMapping(StringLookup.ak(1771037220), true));
        // This Date pair with the flag shares ak(1771040745), and both keys give the same
        // conversion. No other block in the table uses that second argument.
        mappings.Add(StringLookup.ak(1771040763), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040745), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771040282), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040745), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771040269), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040317), true));
        mappings.Add(StringLookup.ak(1771040303), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040346), true));
        mappings.Add(StringLookup.ak(1771040332), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040378), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040365), true));
        mappings.Add(StringLookup.ak(1771038606), new ColumnMapping(StringLookup.ak(1771037220), true));
        mappings.Add(StringLookup.ak(1771040415), new ColumnMapping(StringLookup.ak(1771037220), true));
        // This bare prefix entry has its own single argument, ak(1771040443), which breaks the run
        // on ak(1771037220). TryGetMapping checks this prefix first among the three, so a key that
        // starts with ak(1771040399) and has no exact match gets this mapping, with bs set to the
        // full key.
        mappings.Add(StringLookup.ak(1771040399), new ColumnMapping(StringLookup.ak(1771040443)));
        // This self-referencing entry without the flag closes the block, just before the numbered
        // loop.
        mappings.Add(StringLookup.ak(1771040464), new ColumnMapping(StringLookup.ak(1771037220), StringLookup.ak(1771040464)));

        // The loop runs ten times, for index 0 through 9, and each pass adds ninety entries, so it
        // registers nine hundred keys that all share ak(1771040500) as their first argument.
        // Raising the upper bound would add another numbered copy of every key. Any collision
        // between a generated key and a literal one throws at the Add that repeats it.
        for (int index = 0; index <= 9; index++)
        {
            // Index 0 gets an empty suffix, so the first pass registers the bare keys. Later
            // passes append ak(1771040449) and the index in decimal: for index 3 the suffix is
            // ak(1771040449) followed by "3". The suffix always has a single digit, because the
            // index never exceeds 9.
            string suffix = index > 0 ? StringLookup.ak(1771040449) + index.ToString() : string.Empty;
            // The key and the index passed to ColumnMapping both change with each pass, so each
            // suffixed key holds the same number as its suffix. The second argument ak(1771040457)
            // and ItemNo stay the same across all ten copies.
            mappings.Add(StringLookup.ak(1771040457) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040457), ExConvType.ItemNo, index));
            mappings.Add(StringLookup.ak(1771040487) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040487), index));
            mappings.Add(StringLookup.ak(1771040020) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040020), index));
            // Two keys share ak(1771038117) as their second argument, and the second of them uses
            // ak(1771038117) itself as its key base. With index 0 that key is the bare
            // ak(1771038117), which must not be registered anywhere outside the loop.
            mappings.Add(StringLookup.ak(1771040007) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038117), index));
            mappings.Add(StringLookup.ak(1771038117) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038117), index));
            mappings.Add(StringLookup.ak(1771040052) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040041), index));
            mappings.Add(StringLookup.ak(1771040086) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040077), index));
            mappings.Add(StringLookup.ak(1771040124) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040147), index));
            mappings.Add(StringLookup.ak(1771040130) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040147), index));
            mappings.Add(StringLookup.ak(1771040181) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040168), ExConvType.Date, index));
            mappings.Add(StringLookup.ak(1771040219) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040168), ExConvType.Date, index));
            mappings.Add(StringLookup.ak(1771040243) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040232), index));
            // Inside the loop the index is always the last constructor argument, after any flag or
            // conversion. This entry uses the string, string, bool, int form, and the entries with
            // both Date and the flag use a five-argument form.
            mappings.Add(StringLookup.ak(1771039773) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039797), true, index));
            // Three differently named keys lead to the same LocationLongCode target in each
            // numbered copy, which makes thirty keys in all across the ten passes.
            mappings.Add(StringLookup.ak(1771039785) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037976), ExConvType.LocationLongCode, index));
            mappings.Add(StringLookup.ak(1771039834) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037976), ExConvType.LocationLongCode, index));
            mappings.Add(StringLookup.ak(1771039859) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037976), ExConvType.LocationLongCode, index));
            mappings.Add(StringLookup.ak(1771039841) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039895), true, index));
            mappings.Add(StringLookup.ak(1771039876) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039895), true, index));
            mappings.Add(StringLookup.ak(1771039927) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039918), true, index));
            mappings.Add(StringLookup.ak(1771039936) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039918), true, index));
            mappings.Add(StringLookup.ak(1771039988) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039982), true, index));
            mappings.Add(StringLookup.ak(1771039491) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039982), true, index));
            mappings.Add(StringLookup.ak(1771039542) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039530), true, index));
            mappings.Add(StringLookup.ak(1771039582) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039602), true, index));
            mappings.Add(StringLookup.ak(1771039590) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039645), true, index));
            mappings.Add(StringLookup.ak(1771039628) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039678), true, index));
            mappings.Add(StringLookup.ak(1771039660) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039660), true, index));
            mappings.Add(StringLookup.ak(1771039711) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039711), true, index));
            // The second argument ak(1771043055) is shared with a flagged entry of the
            // ak(1771043523) block. The same target is therefore reached both from that block and
            // from every numbered copy.
            mappings.Add(StringLookup.ak(1771039729) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771043055), true, index));
            mappings.Add(StringLookup.ak(1771039712) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039251), true, index));
            mappings.Add(StringLookup.ak(1771039235) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039251), true, index));
            mappings.Add(StringLookup.ak(1771039284) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039273), index));
            mappings.Add(StringLookup.ak(1771039323) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039310), true, index));
            mappings.Add(StringLookup.ak(1771039330) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039310), true, index));
            mappings.Add(StringLookup.ak(1771039381) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039370), true, index));
            mappings.Add(StringLookup.ak(1771039392) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039370), true, index));
            mappings.Add(StringLookup.ak(1771039445) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039431), index));
            mappings.Add(StringLookup.ak(1771039478) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039478), index));
            mappings.Add(StringLookup.ak(1771039467) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039467), true, index));
            mappings.Add(StringLookup.ak(1771039006) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039467), true, index));
            mappings.Add(StringLookup.ak(1771039025) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039025), true, index));
            mappings.Add(StringLookup.ak(1771039014) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039025), true, index));
            mappings.Add(StringLookup.ak(1771039067) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039067), index));
            mappings.Add(StringLookup.ak(1771039053) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039053), true, index));
            mappings.Add(StringLookup.ak(1771039102) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039053), true, index));
            mappings.Add(StringLookup.ak(1771039087) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039087), true, index));
            mappings.Add(StringLookup.ak(1771039111) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039087), true, index));
            mappings.Add(StringLookup.ak(1771039163) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771039163), true, index));
            mappings.Add(StringLookup.ak(1771039149) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038157), true, index));
            mappings.Add(StringLookup.ak(1771039196) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038157), true, index));
            mappings.Add(StringLookup.ak(1771039217) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038157), true, index));
            mappings.Add(StringLookup.ak(1771039204) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038157), true, index));
            mappings.Add(StringLookup.ak(1771039212) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037705), true, index));
            mappings.Add(StringLookup.ak(1771038751) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037705), true, index));
            mappings.Add(StringLookup.ak(1771038771) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037705), true, index));
            mappings.Add(StringLookup.ak(1771038761) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771037705), true, index));
            // ak(1771042978) is a key in the ak(1771043523) block. Here it serves as a second
            // argument without the flag, so within the loop it is only a target.
            mappings.Add(StringLookup.ak(1771038801) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771042978), index));
            mappings.Add(StringLookup.ak(1771038792) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038845), index));
            mappings.Add(StringLookup.ak(1771038826) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771041905), true, index));
            mappings.Add(StringLookup.ak(1771038876) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771042725), true, index));
            mappings.Add(StringLookup.ak(1771038860) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040365), true, index));
            mappings.Add(StringLookup.ak(1771038910) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038939), true, index));
            mappings.Add(StringLookup.ak(1771038962) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771038954), true, index));
            mappings.Add(StringLookup.ak(1771034368) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034368), true, index));
            // This Date pair uses the five-argument overload, which combines the conversion, the
            // flag and the index. Both keys of each copy carry the same index.
            mappings.Add(StringLookup.ak(1771034416) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034406), ExConvType.Date, true, index));
            mappings.Add(StringLookup.ak(1771034456) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034406), ExConvType.Date, true, index));
            mappings.Add(StringLookup.ak(1771034483) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034475), true, index));
            mappings.Add(StringLookup.ak(1771034527) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771040800), true, index));
            // The second arguments of the next run of entries come back, in the same order, in the
            // ak(1771028515) block. That block registers them once under its own keys, with no
            // suffix.
            mappings.Add(StringLookup.ak(1771034548) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034535), index));
            mappings.Add(StringLookup.ak(1771034578) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034565), index));
            mappings.Add(StringLookup.ak(1771034608) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034596), index));
            mappings.Add(StringLookup.ak(1771034132) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034121), index));
            mappings.Add(StringLookup.ak(1771034166) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034159)));
            mappings.Add(StringLookup.ak(1771034180) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034239)));
            mappings.Add(StringLookup.ak(1771034258) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034245), index));
            mappings.Add(StringLookup.ak(1771034288) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034275), index));
            mappings.Add(StringLookup.ak(1771034286) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034305), index));
            mappings.Add(StringLookup.ak(1771034316) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034367), index));
            mappings.Add(StringLookup.ak(1771034346) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033882), true, index));
            mappings.Add(StringLookup.ak(1771033871) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033871), true, index));
            mappings.Add(StringLookup.ak(1771033888) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033888), true, index));
            mappings.Add(StringLookup.ak(1771033940) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033940), true, index));
            mappings.Add(StringLookup.ak(1771033930) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033930), true, index));
            mappings.Add(StringLookup.ak(1771033981) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033981), true, index));
            mappings.Add(StringLookup.ak(1771034001) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034001), true, index));
            mappings.Add(StringLookup.ak(1771033986) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771033986), true, index));
            mappings.Add(StringLookup.ak(1771034036) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034036), true, index));
            // This entry combines Date with a self-referencing key and the flag, so each numbered
            // copy reads its own suffixed key but targets the unsuffixed value.
            mappings.Add(StringLookup.ak(1771034022) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034022), ExConvType.Date, true, index));
            mappings.Add(StringLookup.ak(1771034075) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034075), true, index));
            mappings.Add(StringLookup.ak(1771034063) + suffix, new ColumnMapping(StringLookup.ak(1771040500), StringLookup.ak(1771034063), true, index));
        }

        // This is the third bare prefix entry, with a single argument used nowhere else.
        // TryGetMapping checks it second, after ak(1771040399) and before ak(1771044624), and only
        // when the key has no exact match.
        mappings.Add(StringLookup.ak(1771034080), new ColumnMapping(StringLookup.ak(1771034092)));
        // This block reuses four second arguments from the ak(1771044371) block and keeps Bool on
        // the same two of them, ak(1771044589) and ak(1771044148). The flagged entries here are
        // flagged there too.
        mappings.Add(StringLookup.ak(1771033603), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771033682), true));
        mappings.Add(StringLookup.ak(1771033667), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771033716), true));
        mappings.Add(StringLookup.ak(1771033699), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771044473), true));
        mappings.Add(StringLookup.ak(1771033746), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771044589), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771033737), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771033788), true));
        mappings.Add(StringLookup.ak(1771033773), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771033822), true));
        mappings.Add(StringLookup.ak(1771033805), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771044508), true));
        mappings.Add(StringLookup.ak(1771033852), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771044148), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771033363), new ColumnMapping(StringLookup.ak(1771033654), StringLookup.ak(1771041905), true));
        // The first two second arguments, ak(1771037238) and ak(1771037273), are the first two
        // keys of the ak(1771037220) block, and the ak(1771032770) and ak(1771036104) blocks open
        // the same way. None of this block's entries passes the flag.
        mappings.Add(StringLookup.ak(1771033351), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037238)));
        mappings.Add(StringLookup.ak(1771033386), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037273)));
        mappings.Add(StringLookup.ak(1771033434), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771041919), ExConvType.TaxonName));
        // This Date pair points at ak(1771037094), the same value that carries Date without the
        // flag as a key in the ak(1771037220) block.
        mappings.Add(StringLookup.ak(1771033422), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037094), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771033440), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037094), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771033495), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771036699)));
        mappings.Add(StringLookup.ak(1771033485), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037127)));
        mappings.Add(StringLookup.ak(1771033506), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037073)));
        mappings.Add(StringLookup.ak(1771033558), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771037106)));
        mappings.Add(StringLookup.ak(1771033550), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771033568)));
        mappings.Add(StringLookup.ak(1771033582), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771033093)));
        mappings.Add(StringLookup.ak(1771033140), new ColumnMapping(StringLookup.ak(1771033401), StringLookup.ak(1771041905)));
        // This block is keyed on ak(1771033172). It mixes self-referencing entries, pairs of keys
        // that share a target, an unflagged Date pair and a few flagged entries.
        mappings.Add(StringLookup.ak(1771033126), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033126)));
        mappings.Add(StringLookup.ak(1771037695), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771037695)));
        mappings.Add(StringLookup.ak(1771033154), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033210)));
        mappings.Add(StringLookup.ak(1771033199), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033210)));
        mappings.Add(StringLookup.ak(1771033219), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033269), true));
        mappings.Add(StringLookup.ak(1771033248), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033300), true));
        mappings.Add(StringLookup.ak(1771033285), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033285), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771033333), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771033285), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771033318), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771032859), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032845)));
        mappings.Add(StringLookup.ak(1771032892), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032845)));
        mappings.Add(StringLookup.ak(1771032876), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032876)));
        mappings.Add(StringLookup.ak(1771032927), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032948), true));
        mappings.Add(StringLookup.ak(1771032934), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032934)));
        mappings.Add(StringLookup.ak(1771032983), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032983)));
        // ByteArray appears only in this entry of the whole table, and it is self-referencing.
        mappings.Add(StringLookup.ak(1771032967), new ColumnMapping(StringLookup.ak(1771033172), StringLookup.ak(1771032967), ExConvType.ByteArray));
        // In this block, ak(1771043556) is a key of the ak(1771043523) block. ak(1771043458) and
        // ak(1771043798) are second arguments in the ak(1771043417) and ak(1771043739) blocks.
        mappings.Add(StringLookup.ak(1771033015), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771033015)));
        mappings.Add(StringLookup.ak(1771033045), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771033045)));
        mappings.Add(StringLookup.ak(1771033030), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771033030)));
        mappings.Add(StringLookup.ak(1771033083), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771043556), true));
        mappings.Add(StringLookup.ak(1771033071), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771033071), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771032606), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771033071), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771032626), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771032626), true));
        mappings.Add(StringLookup.ak(1771032617), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771043458), true));
        mappings.Add(StringLookup.ak(1771032668), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771043798), true));
        mappings.Add(StringLookup.ak(1771032652), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771043798), true));
        mappings.Add(StringLookup.ak(1771032672), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771032672)));
        mappings.Add(StringLookup.ak(1771032722), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771032715), true));
        mappings.Add(StringLookup.ak(1771032762), new ColumnMapping(StringLookup.ak(1771032996), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771032750), new ColumnMapping(StringLookup.ak(1771032770), StringLookup.ak(1771037238)));
        mappings.Add(StringLookup.ak(1771032829), new ColumnMapping(StringLookup.ak(1771032770), StringLookup.ak(1771037273)));
        // ItemNo with ak(1771040457) repeats the second argument and conversion of the first entry
        // in the loop, but passes no index. The ak(1771036104) block repeats this entry.
        mappings.Add(StringLookup.ak(1771032815), new ColumnMapping(StringLookup.ak(1771032770), StringLookup.ak(1771040457), ExConvType.ItemNo));
        mappings.Add(StringLookup.ak(1771036416), new ColumnMapping(StringLookup.ak(1771032770), StringLookup.ak(1771036469)));
        mappings.Add(StringLookup.ak(1771036458), new ColumnMapping(StringLookup.ak(1771032770), StringLookup.ak(1771036458)));
        // This block is keyed on ak(1771036531). Five plain entries come first; after them most
        // entries carry the flag, with one self-referencing Bool entry and one plain entry near
        // the end.
        mappings.Add(StringLookup.ak(1771036484), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036484)));
        mappings.Add(StringLookup.ak(1771036519), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036519)));
        mappings.Add(StringLookup.ak(1771036564), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771042695)));
        mappings.Add(StringLookup.ak(1771036551), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036605)));
        mappings.Add(StringLookup.ak(1771036591), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036639)));
        mappings.Add(StringLookup.ak(1771036619), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036619), true));
        mappings.Add(StringLookup.ak(1771036668), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036619), true));
        mappings.Add(StringLookup.ak(1771036653), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036653), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771036184), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036169), true));
        mappings.Add(StringLookup.ak(1771036219), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036202), true));
        mappings.Add(StringLookup.ak(1771036249), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771043651), true));
        mappings.Add(StringLookup.ak(1771036233), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036233), true));
        mappings.Add(StringLookup.ak(1771036281), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036269), true));
        mappings.Add(StringLookup.ak(1771036317), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036337), true));
        mappings.Add(StringLookup.ak(1771036321), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036334), true));
        mappings.Add(StringLookup.ak(1771036379), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036364), true));
        mappings.Add(StringLookup.ak(1771036413), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036399), true));
        mappings.Add(StringLookup.ak(1771035933), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771035915), true));
        mappings.Add(StringLookup.ak(1771035957), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771035942), true));
        mappings.Add(StringLookup.ak(1771035991), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771035974), true));
        // Two keys share ak(1771043798) here, with the flag, just as the ak(1771032996) block
        // does. Lookups under any of these four keys give mappings with that second argument.
        mappings.Add(StringLookup.ak(1771036021), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771043798), true));
        mappings.Add(StringLookup.ak(1771036003), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771043798), true));
        mappings.Add(StringLookup.ak(1771036053), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771043458), true));
        mappings.Add(StringLookup.ak(1771036038), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771036091)));
        mappings.Add(StringLookup.ak(1771036068), new ColumnMapping(StringLookup.ak(1771036531), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771036118), new ColumnMapping(StringLookup.ak(1771036104), StringLookup.ak(1771037238)));
        mappings.Add(StringLookup.ak(1771036129), new ColumnMapping(StringLookup.ak(1771036104), StringLookup.ak(1771037273)));
        mappings.Add(StringLookup.ak(1771035665), new ColumnMapping(StringLookup.ak(1771036104), StringLookup.ak(1771040457), ExConvType.ItemNo));
        mappings.Add(StringLookup.ak(1771035653), new ColumnMapping(StringLookup.ak(1771036104), StringLookup.ak(1771043651)));
        mappings.Add(StringLookup.ak(1771035702), new ColumnMapping(StringLookup.ak(1771036104), StringLookup.ak(1771041905)));
        // ExtRelationType occurs only in this block. The Bool entry on ak(1771037821) shows that
        // this block converts that value differently from the LocationPublish entries of the
        // ak(1771038253) block.
        mappings.Add(StringLookup.ak(1771035693), new ColumnMapping(StringLookup.ak(1771035737), StringLookup.ak(1771035767)));
        mappings.Add(StringLookup.ak(1771035797), new ColumnMapping(StringLookup.ak(1771035737), StringLookup.ak(1771037055)));
        mappings.Add(StringLookup.ak(1771035784), new ColumnMapping(StringLookup.ak(1771035737), StringLookup.ak(1771035833)));
        mappings.Add(StringLookup.ak(1771035821), new ColumnMapping(StringLookup.ak(1771035737), StringLookup.ak(1771037821), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771035868), new ColumnMapping(StringLookup.ak(1771035737), StringLookup.ak(1771035850), ExConvType.ExtRelationType));
        mappings.Add(StringLookup.ak(1771035903), new ColumnMapping(StringLookup.ak(1771035737), StringLookup.ak(1771041905), true));
        // These three entries mirror the ak(1771043417) block's targets under a different first
        // argument. None of them passes the flag.
        mappings.Add(StringLookup.ak(1771035886), new ColumnMapping(StringLookup.ak(1771035423), StringLookup.ak(1771035445)));
        mappings.Add(StringLookup.ak(1771035435), new ColumnMapping(StringLookup.ak(1771035423), StringLookup.ak(1771043452)));
        mappings.Add(StringLookup.ak(1771035485), new ColumnMapping(StringLookup.ak(1771035423), StringLookup.ak(1771043458)));
        mappings.Add(StringLookup.ak(1771035504), new ColumnMapping(StringLookup.ak(1771035493), StringLookup.ak(1771035551)));
        mappings.Add(StringLookup.ak(1771035572), new ColumnMapping(StringLookup.ak(1771035493), StringLookup.ak(1771043798)));
        mappings.Add(StringLookup.ak(1771035560), new ColumnMapping(StringLookup.ak(1771035493), StringLookup.ak(1771043832)));
        mappings.Add(StringLookup.ak(1771035614), new ColumnMapping(StringLookup.ak(1771035493), StringLookup.ak(1771043358)));
        mappings.Add(StringLookup.ak(1771035637), new ColumnMapping(StringLookup.ak(1771035493), StringLookup.ak(1771041905), true));
        // This long block is keyed on ak(1771035161) and is flagged almost throughout. It ends
        // with a Bool entry, two flagged entries and two unflagged keys that share ak(1771030067).
        mappings.Add(StringLookup.ak(1771035629), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035146)));
        mappings.Add(StringLookup.ak(1771035194), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771037055)));
        mappings.Add(StringLookup.ak(1771035176), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035226), true));
        mappings.Add(StringLookup.ak(1771035211), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035257)));
        mappings.Add(StringLookup.ak(1771035243), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035288), true));
        mappings.Add(StringLookup.ak(1771035277), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035326), true));
        mappings.Add(StringLookup.ak(1771035351), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035334), true));
        mappings.Add(StringLookup.ak(1771035380), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035366), true));
        mappings.Add(StringLookup.ak(1771034903), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034889), true));
        mappings.Add(StringLookup.ak(1771034934), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034922), true));
        mappings.Add(StringLookup.ak(1771034973), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771043570), true));
        mappings.Add(StringLookup.ak(1771034992), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034987), true));
        mappings.Add(StringLookup.ak(1771035009), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035067), true));
        mappings.Add(StringLookup.ak(1771035088), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771035082), true));
        mappings.Add(StringLookup.ak(1771035107), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034655), true));
        mappings.Add(StringLookup.ak(1771034678), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034709), true));
        mappings.Add(StringLookup.ak(1771034703), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034724), true));
        mappings.Add(StringLookup.ak(1771034776), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034801), true));
        mappings.Add(StringLookup.ak(1771034789), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771036750), true));
        mappings.Add(StringLookup.ak(1771034842), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771034831), true));
        mappings.Add(StringLookup.ak(1771034879), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030291), true));
        mappings.Add(StringLookup.ak(1771030274), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030323), true));
        mappings.Add(StringLookup.ak(1771030335), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030314), true));
        mappings.Add(StringLookup.ak(1771030356), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030341), true));
        mappings.Add(StringLookup.ak(1771030385), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030369), true));
        mappings.Add(StringLookup.ak(1771030380), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030431), true));
        // ak(1771040147) is a target in the loop and in the ak(1771025675) block. Here it appears
        // once, without the flag or an index.
        mappings.Add(StringLookup.ak(1771030409), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771040147)));
        mappings.Add(StringLookup.ak(1771030457), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030445), ExConvType.Bool));
        mappings.Add(StringLookup.ak(1771030492), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030518), true));
        mappings.Add(StringLookup.ak(1771030511), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771030046), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030067)));
        mappings.Add(StringLookup.ak(1771030056), new ColumnMapping(StringLookup.ak(1771035161), StringLookup.ak(1771030067)));
        // This block is keyed on ak(1771030092) and carries the EventKind, EventEntryKind,
        // EventType, EventStatus and EventPriority conversions. Several entries use the overload
        // without a second argument. The key ak(1771030217) is also the second argument of the
        // EventType entry.
        mappings.Add(StringLookup.ak(1771030110), new ColumnMapping(StringLookup.ak(1771030092)));
        mappings.Add(StringLookup.ak(1771030142), new ColumnMapping(StringLookup.ak(1771030092), ExConvType.EventKind));
        mappings.Add(StringLookup.ak(1771030126), new ColumnMapping(StringLookup.ak(1771030092), ExConvType.EventEntryKind));
        mappings.Add(StringLookup.ak(1771030149), new ColumnMapping(StringLookup.ak(1771030092)));
        mappings.Add(StringLookup.ak(1771030195), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771030181), ExConvType.MultiLingual));
        mappings.Add(StringLookup.ak(1771030229), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771030217), ExConvType.EventType));
        mappings.Add(StringLookup.ak(1771030265), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771030252)));
        mappings.Add(StringLookup.ak(1771030217), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029760)));
        mappings.Add(StringLookup.ak(1771029812), new ColumnMapping(StringLookup.ak(1771030092), ExConvType.EventStatus));
        mappings.Add(StringLookup.ak(1771029798), new ColumnMapping(StringLookup.ak(1771030092), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771029852), new ColumnMapping(StringLookup.ak(1771030092), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771029879), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771042725), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771029864), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771042725), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771029918), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771037055)));
        mappings.Add(StringLookup.ak(1771029943), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771037055)));
        mappings.Add(StringLookup.ak(1771029968), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029965)));
        // Two keys share ak(1771029529) with the flag. A lookup under either gives the same second
        // argument.
        mappings.Add(StringLookup.ak(1771030014), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029529), true));
        mappings.Add(StringLookup.ak(1771029517), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029529), true));
        mappings.Add(StringLookup.ak(1771029536), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029588), ExConvType.EventPriority));
        mappings.Add(StringLookup.ak(1771029573), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029624)));
        mappings.Add(StringLookup.ak(1771029608), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029663), true));
        mappings.Add(StringLookup.ak(1771029647), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029663), true));
        // Seven pairs of Date entries with the flag follow. The two keys of each pair share one
        // second argument, so both convert the same way.
        mappings.Add(StringLookup.ak(1771029664), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029719), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029703), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029719), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029759), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029264), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029278), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029264), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029300), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029293), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029343), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029293), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029369), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029354), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029377), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029354), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029431), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029457), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029444), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029457), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029475), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029013), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029001), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029013), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029052), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029079), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029067), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029079), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771029095), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029144)));
        mappings.Add(StringLookup.ak(1771029126), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029179)));
        mappings.Add(StringLookup.ak(1771029161), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771038545), true));
        mappings.Add(StringLookup.ak(1771029214), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771029235), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029219), true));
        // This block is keyed on ak(1771028762). EventEntryStatus appears only here and in the
        // next block, and EventEntryKind also appears in the event block above. The MultiLingual
        // entry near the end combines that conversion with ak(1771041905) and the flag.
        mappings.Add(StringLookup.ak(1771029228), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771028787)));
        mappings.Add(StringLookup.ak(1771028772), new ColumnMapping(StringLookup.ak(1771028762), ExConvType.EventEntryKind));
        mappings.Add(StringLookup.ak(1771028820), new ColumnMapping(StringLookup.ak(1771028762)));
        mappings.Add(StringLookup.ak(1771028804), new ColumnMapping(StringLookup.ak(1771028762), ExConvType.EventEntryStatus));
        mappings.Add(StringLookup.ak(1771028854), new ColumnMapping(StringLookup.ak(1771028762), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771028844), new ColumnMapping(StringLookup.ak(1771028762), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771028871), new ColumnMapping(StringLookup.ak(1771028762), true));
        mappings.Add(StringLookup.ak(1771028921), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771028921), true));
        mappings.Add(StringLookup.ak(1771028904), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771028921), true));
        mappings.Add(StringLookup.ak(1771028956), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771038104), true));
        mappings.Add(StringLookup.ak(1771028940), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771037695), true));
        mappings.Add(StringLookup.ak(1771028963), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771041905), ExConvType.MultiLingual, true));
        mappings.Add(StringLookup.ak(1771028502), new ColumnMapping(StringLookup.ak(1771028762), StringLookup.ak(1771028486)));
        // This block is keyed on ak(1771028515). Some of its second arguments are keys of the
        // ak(1771028762) block: ak(1771028820), ak(1771028804) and ak(1771028854). The status and
        // Date entries keep the conversions those keys carry there.
        mappings.Add(StringLookup.ak(1771028532), new ColumnMapping(StringLookup.ak(1771028515)));
        mappings.Add(StringLookup.ak(1771028562), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028820)));
        mappings.Add(StringLookup.ak(1771028550), new ColumnMapping(StringLookup.ak(1771028515), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771028599), new ColumnMapping(StringLookup.ak(1771028515), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771028585), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028804), ExConvType.EventEntryStatus));
        mappings.Add(StringLookup.ak(1771028632), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028854), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771028623), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028854), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771028647), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028673)));
        mappings.Add(StringLookup.ak(1771028727), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028673)));
        mappings.Add(StringLookup.ak(1771028717), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032326)));
        mappings.Add(StringLookup.ak(1771032383), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032326)));
        mappings.Add(StringLookup.ak(1771032404), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032397)));
        mappings.Add(StringLookup.ak(1771032446), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032397)));
        mappings.Add(StringLookup.ak(1771032467), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032456)));
        mappings.Add(StringLookup.ak(1771032509), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032456)));
        // InspCondition, InspRisk, InspRiskOccupancy and InspDamage appear only in this block.
        // Each of the six InspDamage entries has its own second argument.
        mappings.Add(StringLookup.ak(1771032494), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032515), ExConvType.InspCondition));
        mappings.Add(StringLookup.ak(1771032560), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032551), ExConvType.InspCondition));
        mappings.Add(StringLookup.ak(1771032086), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032078)));
        mappings.Add(StringLookup.ak(1771032098), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032155), ExConvType.EventPriority));
        mappings.Add(StringLookup.ak(1771032140), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032162), ExConvType.InspRisk));
        mappings.Add(StringLookup.ak(1771032213), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032200), ExConvType.InspRisk));
        mappings.Add(StringLookup.ak(1771032251), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032277), ExConvType.InspRiskOccupancy));
        mappings.Add(StringLookup.ak(1771032265), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032319)));
        mappings.Add(StringLookup.ak(1771031825), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771031812)));
        mappings.Add(StringLookup.ak(1771031863), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771031850), ExConvType.InspDamage));
        mappings.Add(StringLookup.ak(1771031901), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771031920), ExConvType.InspDamage));
        mappings.Add(StringLookup.ak(1771031907), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771031960), ExConvType.InspDamage));
        mappings.Add(StringLookup.ak(1771031949), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771031971), ExConvType.InspDamage));
        mappings.Add(StringLookup.ak(1771032021), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771032013), ExConvType.InspDamage));
        mappings.Add(StringLookup.ak(1771032033), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771031572), ExConvType.InspDamage));
        // These ten entries reuse, in order, the second arguments of the matching run in the
        // numbered loop. They are registered once, with no suffix and no index.
        mappings.Add(StringLookup.ak(1771031559), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034535)));
        mappings.Add(StringLookup.ak(1771031606), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034565)));
        mappings.Add(StringLookup.ak(1771031593), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034596)));
        mappings.Add(StringLookup.ak(1771031645), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034121)));
        mappings.Add(StringLookup.ak(1771031630), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034159)));
        mappings.Add(StringLookup.ak(1771031655), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034239)));
        mappings.Add(StringLookup.ak(1771031710), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034245)));
        mappings.Add(StringLookup.ak(1771031729), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034275)));
        mappings.Add(StringLookup.ak(1771031712), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034305)));
        mappings.Add(StringLookup.ak(1771031763), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771034367)));
        mappings.Add(StringLookup.ak(1771031746), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771037695), true));
        mappings.Add(StringLookup.ak(1771031798), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771041905)));
        mappings.Add(StringLookup.ak(1771031784), new ColumnMapping(StringLookup.ak(1771028515), StringLookup.ak(1771028486)));
        // This single-argument entry is keyed on ak(1771031301). The block on that first argument
        // resumes after eight entries that return to ak(1771030092).
        mappings.Add(StringLookup.ak(1771031321), new ColumnMapping(StringLookup.ak(1771031301)));
        // These entries add more keys to the ak(1771030092) event block. Several second arguments,
        // such as ak(1771030149), ak(1771029812) and ak(1771029798), are keys of that block, and
        // the status and Date entries repeat the conversions those keys have there.
        mappings.Add(StringLookup.ak(1771031349), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029624)));
        mappings.Add(StringLookup.ak(1771031330), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771030149)));
        mappings.Add(StringLookup.ak(1771031342), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771030181)));
        mappings.Add(StringLookup.ak(1771031388), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029812), ExConvType.EventStatus));
        mappings.Add(StringLookup.ak(1771031372), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029798), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771031392), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771029798), ExConvType.Date));
        mappings.Add(StringLookup.ak(1771031449), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771038545), true));
        mappings.Add(StringLookup.ak(1771031436), new ColumnMapping(StringLookup.ak(1771030092), StringLookup.ak(1771041905), true));
        // The ak(1771031301) block resumes here. Its flagged entries share ak(1771037695) and
        // ak(1771029219) with other blocks.
        mappings.Add(StringLookup.ak(1771031487), new ColumnMapping(StringLookup.ak(1771031301), StringLookup.ak(1771031342)));
        mappings.Add(StringLookup.ak(1771031504), new ColumnMapping(StringLookup.ak(1771031301), StringLookup.ak(1771031504)));
        mappings.Add(StringLookup.ak(1771031490), new ColumnMapping(StringLookup.ak(1771031301), StringLookup.ak(1771031543)));
        mappings.Add(StringLookup.ak(1771031527), new ColumnMapping(StringLookup.ak(1771031301), StringLookup.ak(1771037695), true));
        mappings.Add(StringLookup.ak(1771031064), new ColumnMapping(StringLookup.ak(1771031301), StringLookup.ak(1771029219), true));
        // This block is keyed on ak(1771031092). Several second arguments come from the
        // ak(1771035161) block, namely ak(1771035334), ak(1771034922) and ak(1771030341), together
        // with ak(1771043570) and ak(1771036639).
        mappings.Add(StringLookup.ak(1771031046), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031081)));
        mappings.Add(StringLookup.ak(1771031125), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031111)));
        mappings.Add(StringLookup.ak(1771031156), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031145), true));
        mappings.Add(StringLookup.ak(1771031193), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031181)));
        mappings.Add(StringLookup.ak(1771031228), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771036639), true));
        mappings.Add(StringLookup.ak(1771031213), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031233), true));
        // There are two Date pairs with the flag, and the two keys of each pair share one second
        // argument.
        mappings.Add(StringLookup.ak(1771031280), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031269), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771030805), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031269), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771030795), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030844), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771030828), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030844), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771030850), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771035334), true));
        mappings.Add(StringLookup.ak(1771030901), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771034922), true));
        mappings.Add(StringLookup.ak(1771030889), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771043570), true));
        mappings.Add(StringLookup.ak(1771030940), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030341), true));
        mappings.Add(StringLookup.ak(1771030925), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030944), true));
        mappings.Add(StringLookup.ak(1771030994), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030982), true));
        mappings.Add(StringLookup.ak(1771031033), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771031021), true));
        mappings.Add(StringLookup.ak(1771030556), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030542), true));
        mappings.Add(StringLookup.ak(1771030591), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771030574), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030592)));
        mappings.Add(StringLookup.ak(1771030646), new ColumnMapping(StringLookup.ak(1771031092), StringLookup.ak(1771030633)));
        // This short block is keyed on ak(1771030664). Only its ak(1771041905) entry carries the
        // flag.
        mappings.Add(StringLookup.ak(1771030685), new ColumnMapping(StringLookup.ak(1771030664), StringLookup.ak(1771030685)));
        mappings.Add(StringLookup.ak(1771030711), new ColumnMapping(StringLookup.ak(1771030664), StringLookup.ak(1771030694)));
        mappings.Add(StringLookup.ak(1771030741), new ColumnMapping(StringLookup.ak(1771030664), StringLookup.ak(1771030722)));
        mappings.Add(StringLookup.ak(1771030735), new ColumnMapping(StringLookup.ak(1771030664), StringLookup.ak(1771041905), true));
        mappings.Add(StringLookup.ak(1771030753), new ColumnMapping(StringLookup.ak(1771030664), StringLookup.ak(1771026199)));
        // This block parallels the ak(1771043523) block. It reuses that block's keys and second
        // arguments, mostly as pairs of keys per target. Values reached there under one key can be
        // reached here under two.
        mappings.Add(StringLookup.ak(1771026180), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043543)));
        mappings.Add(StringLookup.ak(1771026219), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043570), true));
        mappings.Add(StringLookup.ak(1771026270), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043094), true));
        mappings.Add(StringLookup.ak(1771026293), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043094), true));
        mappings.Add(StringLookup.ak(1771026276), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043106), true));
        mappings.Add(StringLookup.ak(1771026327), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043137), true));
        mappings.Add(StringLookup.ak(1771026310), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043150), true));
        mappings.Add(StringLookup.ak(1771026360), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043216), true));
        mappings.Add(StringLookup.ak(1771026350), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043216), true));
        mappings.Add(StringLookup.ak(1771026369), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043238), true));
        mappings.Add(StringLookup.ak(1771026421), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043238), true));
        mappings.Add(StringLookup.ak(1771026402), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043273), true));
        mappings.Add(StringLookup.ak(1771025944), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043273), true));
        mappings.Add(StringLookup.ak(1771025931), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771025983), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771025967), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771025987), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771026035), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771026021), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042869), true));
        mappings.Add(StringLookup.ak(1771026064), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771026053), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042899), true));
        mappings.Add(StringLookup.ak(1771026099), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042993), true));
        // Two unflagged entries point at ak(1771042978) and ak(1771043033). These are keys of the
        // ak(1771043523) block and are unflagged there as well.
        mappings.Add(StringLookup.ak(1771026080), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771042978)));
        mappings.Add(StringLookup.ak(1771026136), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043033)));
        mappings.Add(StringLookup.ak(1771026161), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771043021), true));
        mappings.Add(StringLookup.ak(1771026148), new ColumnMapping(StringLookup.ak(1771026229), StringLookup.ak(1771041905), true));
        // This final block is keyed on ak(1771025675). Its second arguments include
        // ak(1771040544), ak(1771038638), ak(1771038707), ak(1771040674) and ak(1771037127) from
        // the ak(1771037220) block. The Date pair keeps the Date conversion that ak(1771038707)
        // has there.
        mappings.Add(StringLookup.ak(1771025688), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771025725)));
        mappings.Add(StringLookup.ak(1771025707), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771025756)));
        mappings.Add(StringLookup.ak(1771025740), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771025760)));
        mappings.Add(StringLookup.ak(1771025812), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771025760)));
        mappings.Add(StringLookup.ak(1771025796), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771040544)));
        mappings.Add(StringLookup.ak(1771025851), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771040544)));
        mappings.Add(StringLookup.ak(1771025834), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771040147)));
        mappings.Add(StringLookup.ak(1771025886), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771025907), true));
        mappings.Add(StringLookup.ak(1771025891), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771038638), true));
        mappings.Add(StringLookup.ak(1771025428), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771038707), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771025414), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771038707), ExConvType.Date, true));
        mappings.Add(StringLookup.ak(1771025469), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771036880), true));
        mappings.Add(StringLookup.ak(1771025489), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771040674), true));
        mappings.Add(StringLookup.ak(1771025481), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771040674), true));
        mappings.Add(StringLookup.ak(1771025533), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771037127), true));
        mappings.Add(StringLookup.ak(1771025555), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771037127), true));
        mappings.Add(StringLookup.ak(1771025541), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771038545), true));
        mappings.Add(StringLookup.ak(1771025592), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771025579), true));
        // Like many blocks, this one ends with a flagged entry on ak(1771041905). That is the last
        // Add, so once it succeeds the table is complete.
        mappings.Add(StringLookup.ak(1771025625), new ColumnMapping(StringLookup.ak(1771025675), StringLookup.ak(1771041905), true));
    }

    /// <summary>
    /// Hämtar konverteringskomponent
    /// </summary>
    public bool TryGetMapping(string key, out ColumnMapping mapping)
    {
        // The exact lookup runs first and uses the dictionary's case-insensitive comparer. A
        // registered key, including every suffixed key from the constructor loop, never reaches
        // the prefix or language fallbacks. A null key makes TryGetValue throw
        // ArgumentNullException. On a miss, mapping is left at its default value.
        bool found = mappings.TryGetValue(key, out mapping);

        // This is the prefix fallback for keys that begin with ak(1771040399), compared without
        // regard to case, like the dictionary. The constructor registers that prefix as a key, so
        // this branch succeeds for any such key.
        if (!found && key.StartsWith(StringLookup.ak(1771040399), System.StringComparison.OrdinalIgnoreCase))
        {
            // The lookup uses the bare prefix, not the requested key, so every key with this
            // prefix shares the single entry registered for it.
            found = mappings.TryGetValue(StringLookup.ak(1771040399), out mapping);
            // bs receives the full requested key rather than the prefix, and the null check
            // further down leaves it in place.
            if (found)
                mapping.bs = key;
        }

        // The three prefix checks run in a fixed order, and each is guarded by !found. A key that
        // starts with more than one prefix therefore resolves to the first match: ak(1771040399),
        // then ak(1771034080), then ak(1771044624).
        if (!found && key.StartsWith(StringLookup.ak(1771034080), System.StringComparison.OrdinalIgnoreCase))
        {
            found = mappings.TryGetValue(StringLookup.ak(1771034080), out mapping);
            if (found)
                mapping.bs = key;
        }

        // This is the last prefix. Like the other two it is a constructor key, so for a key with
        // any of these prefixes the language fallback in the else branch is never reached.
        if (!found && key.StartsWith(StringLookup.ak(1771044624), System.StringComparison.OrdinalIgnoreCase))
        {
            found = mappings.TryGetValue(StringLookup.ak(1771044624), out mapping);
            if (found)
                mapping.bs = key;
        }

        // All successful routes so far end here, whether the match was exact or through a prefix.
        if (found)
        {
            // bs gets the requested key only while it is still null. A value set by a prefix
            // branch, or one the mapping already holds, is kept.
            if (mapping.bs == null)
                mapping.bs = key;
            // bt is cleared on the exact and prefix routes. Only the language fallback sets it, so
            // a non-null bt after a successful call marks that route.
            mapping.bt = null;
        }
        else
        {
            // string.Contains compares ordinally and case-sensitively here, unlike the
            // case-insensitive prefix checks above. A key without ak(1771040449) goes straight to
            // the suffixed lookup in the else branch.
            if (key.Contains(StringLookup.ak(1771040449)))
            {
                // Splitting on '_' keeps empty parts: "A_B" gives two parts, "A_B_C" gives three
                // and "A_" gives "A" and an empty string. Only exactly two parts lead to a lookup.
                // Any other count leaves found false without trying the whole key with a suffix.
                string[] parts = key.Split('_');
                // The second part must pass LangConfig.HasLanguage; the base part then has
                // ak(1771025612) appended and that key is looked up. For "A_B" with B accepted,
                // the lookup is for A followed by ak(1771025612). If B is rejected, no lookup
                // happens.
                if (parts.Length == 2 && Caltevan.Data.Rules.LangConfig.HasLanguage(parts[1]))
                    found = mappings.TryGetValue(parts[0] + StringLookup.ak(1771025612), out mapping);
            }
            else
                found = mappings.TryGetValue(key + StringLookup.ak(1771025612), out mapping);
            // bt receives the original key, including its language part, while bs is not touched
            // on this route. The mapping is the one registered under the suffixed base key.
            if (found)
                mapping.bt = key;
        }

        // False means no route matched. In that case mapping holds the default left by the last
        // failed TryGetValue and should not be read.
        return found;
    }
}
