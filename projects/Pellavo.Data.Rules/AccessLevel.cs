/*
 * Access levels as nested bit masks, where each level holds every bit of the levels below it, plus
 * many alias names that share the same four values.
 */
#region

using System;

#endregion

namespace Pellavo.Data.Rules
{
    [Flags]
    public enum AccessLevel
    {
        None = 0x0,
        [AccessLevelPart]
        View = 0x1,
        /// <summary>
        /// Update is 0x3, which is View's bit plus one more, so a mask test such as (level &amp;
        /// View) == View passes for Update, Delete and Admin alike.
        /// </summary>
        Update = 0x3,
        /// <summary>
        /// For example, Delete 0x7 &amp; Update 0x3 gives 0x3, so a Delete holder passes an Update
        /// check, and Admin 0xf passes all three.
        /// </summary>
        Delete = 0x7,
        Admin = 0xf,

        // Other names the callers give the four levels.
        NoAccess = None,
        /// <summary>
        /// Because the aliases share values, turning a value back into text gives one of its names,
        /// not necessarily the one written.
        /// </summary>
        Read = View,
        ReadOnly = View,
        Reader = View,
        _View = View,
        Invoke = View,
        RelatedAccess = View,
        Write = Update,
        ReadWrite = Update,
        ReadWriteSave = Update,
        UPDATE = Update,
        Modify = Update,
        Modif = Update,
        Edit = Update,
        Editing = Update,
        EditWriter = Update,
        Writable = Update,
        UpdateAccess = Update,
        CHANGE = Update,
        StoreData = Update,
        New = Update,
        Add = Update,
        Append = Update,
        Insert = Update,
        Insertable = Update,
        Instance_Create = Update,
        Instance_Update = Update,
        Executive = Update,
        ImportLevel = Update,
        Postgraduate = Update,
        Remove = Delete,
        CreateDelete = Delete,
        Instance_Delete = Delete,
        AboveWrite = Delete,
        SpecialWrite = Delete,
        Repl = Delete,
        ReplaceTaxonName = Delete,
        Administrator = Admin,
        ADMINISTRATOR = Admin,
        Administration = Admin,
        AllRights = Admin,
        Full = Admin,
        SuperUser = Admin,
        Owner = Admin,
        Instance_Owner = Admin,
        Maintenance = Admin,
        Config = Admin,
        HiddenWriter = Admin,
        AccessBits7790 = Admin,
    }
}
