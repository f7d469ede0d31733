// ReSharper disable All
namespace Torleria.Opc.Vkt7
{
    internal partial class KindItems
    {
        /// <summary>
        /// Declares string keys as compile-time constants: four single-segment keys, then dotted
        /// paths under AllVariables grouped as Current, CurrentItogi, ArchiveHour, ArchiveDaily,
        /// ArchiveMonth and Itogi, each split into Wi1 and Wi2, and a closing Common group. Every
        /// identifier is "Kind" followed by its value with each dot turned into an underscore, so
        /// KindAllVariables_Current_Wi1_t1_Name holds "AllVariables.Current.Wi1.t1.Name". Below the
        /// Wi level, each parameter gets five keys in the fixed order Name, UnitType, Value, Ns,
        /// ValueStr. The members are const, so C# copies each value into the code that reads it
        /// when that code is compiled, and the class keeps no state of its own.
        /// </summary>
        public const string KindConnection = "Connection";
        /// <summary>
        /// This key and the two after it, like KindConnection above, hold one segment with no dot.
        /// Only these four and none of the AllVariables keys lack the AllVariables prefix. Their
        /// identifiers follow the same rule as the rest: "Kind" plus the value, here with no dots
        /// to replace.
        /// </summary>
        public const string KindModemConnected = "ModemConnected";
        public const string KindReady4Disconnect = "Ready4Disconnect";
        public const string KindCanDisconnect = "CanDisconnect";
        /// <summary>
        /// The Current Wi1 block starts here and runs to the 2grad group, 29 parameters of five
        /// keys each, 145 constants in all. Its parameter order is t1, t2, t3, V1, V2, V3, M1, M2,
        /// M3, P1, P2, P3, Mg, Qo, Qg, dt, tx, ta, BHP, BOC, G1, G2, G3, NS, Tnopwr, Gmin, Gmax,
        /// Tavar, 2grad. Each later block keeps this order and only leaves parameters out or adds
        /// DI, so this list is the reference for comparing blocks.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_t1_Name = "AllVariables.Current.Wi1.t1.Name";
        /// <summary>
        /// Inside every five-key group the order is Name, UnitType, Value, Ns, ValueStr, so the
        /// Value key of a parameter always sits two entries after its Name key and the ValueStr key
        /// four entries after it. Here, t1 Name is one entry back and t1 ValueStr three entries
        /// ahead.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_t1_UnitType = "AllVariables.Current.Wi1.t1.UnitType";
        /// <summary>
        /// Value and ValueStr are separate keys for the same parameter, so code that wants both
        /// must name both constants; the two strings differ only in their last segment, "Value"
        /// against "ValueStr".
        /// </summary>
        public const string KindAllVariables_Current_Wi1_t1_Value = "AllVariables.Current.Wi1.t1.Value";
        /// <summary>
        /// The fourth suffix is "Ns" with a lower-case s; it is a separate segment from the
        /// parameter named NS further down, and C# string and identifier comparison is
        /// case-sensitive, so "Ns" and "NS" never match by ordinal comparison.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_t1_Ns = "AllVariables.Current.Wi1.t1.Ns";
        public const string KindAllVariables_Current_Wi1_t1_ValueStr = "AllVariables.Current.Wi1.t1.ValueStr";
        /// <summary>
        /// The t2 group repeats the t1 pattern with only the fourth segment changed, so
        /// KindAllVariables_Current_Wi1_t2_Value holds "AllVariables.Current.Wi1.t2.Value".
        /// </summary>
        public const string KindAllVariables_Current_Wi1_t2_Name = "AllVariables.Current.Wi1.t2.Name";
        public const string KindAllVariables_Current_Wi1_t2_UnitType = "AllVariables.Current.Wi1.t2.UnitType";
        public const string KindAllVariables_Current_Wi1_t2_Value = "AllVariables.Current.Wi1.t2.Value";
        public const string KindAllVariables_Current_Wi1_t2_Ns = "AllVariables.Current.Wi1.t2.Ns";
        public const string KindAllVariables_Current_Wi1_t2_ValueStr = "AllVariables.Current.Wi1.t2.ValueStr";
        /// <summary>
        /// The t3 group closes the three t-numbered parameters of this block; the next group
        /// switches to V1 while keeping the same five suffixes.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_t3_Name = "AllVariables.Current.Wi1.t3.Name";
        public const string KindAllVariables_Current_Wi1_t3_UnitType = "AllVariables.Current.Wi1.t3.UnitType";
        public const string KindAllVariables_Current_Wi1_t3_Value = "AllVariables.Current.Wi1.t3.Value";
        public const string KindAllVariables_Current_Wi1_t3_Ns = "AllVariables.Current.Wi1.t3.Ns";
        public const string KindAllVariables_Current_Wi1_t3_ValueStr = "AllVariables.Current.Wi1.t3.ValueStr";
        /// <summary>
        /// The V1, V2 and V3 groups follow, fifteen constants from here to the V3 ValueStr key.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_V1_Name = "AllVariables.Current.Wi1.V1.Name";
        public const string KindAllVariables_Current_Wi1_V1_UnitType = "AllVariables.Current.Wi1.V1.UnitType";
        public const string KindAllVariables_Current_Wi1_V1_Value = "AllVariables.Current.Wi1.V1.Value";
        public const string KindAllVariables_Current_Wi1_V1_Ns = "AllVariables.Current.Wi1.V1.Ns";
        public const string KindAllVariables_Current_Wi1_V1_ValueStr = "AllVariables.Current.Wi1.V1.ValueStr";
        public const string KindAllVariables_Current_Wi1_V2_Name = "AllVariables.Current.Wi1.V2.Name";
        public const string KindAllVariables_Current_Wi1_V2_UnitType = "AllVariables.Current.Wi1.V2.UnitType";
        public const string KindAllVariables_Current_Wi1_V2_Value = "AllVariables.Current.Wi1.V2.Value";
        public const string KindAllVariables_Current_Wi1_V2_Ns = "AllVariables.Current.Wi1.V2.Ns";
        public const string KindAllVariables_Current_Wi1_V2_ValueStr = "AllVariables.Current.Wi1.V2.ValueStr";
        public const string KindAllVariables_Current_Wi1_V3_Name = "AllVariables.Current.Wi1.V3.Name";
        public const string KindAllVariables_Current_Wi1_V3_UnitType = "AllVariables.Current.Wi1.V3.UnitType";
        public const string KindAllVariables_Current_Wi1_V3_Value = "AllVariables.Current.Wi1.V3.Value";
        public const string KindAllVariables_Current_Wi1_V3_Ns = "AllVariables.Current.Wi1.V3.Ns";
        public const string KindAllVariables_Current_Wi1_V3_ValueStr = "AllVariables.Current.Wi1.V3.ValueStr";
        /// <summary>
        /// The M1, M2 and M3 groups follow the V groups, again fifteen constants in three groups of
        /// five.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_M1_Name = "AllVariables.Current.Wi1.M1.Name";
        public const string KindAllVariables_Current_Wi1_M1_UnitType = "AllVariables.Current.Wi1.M1.UnitType";
        public const string KindAllVariables_Current_Wi1_M1_Value = "AllVariables.Current.Wi1.M1.Value";
        public const string KindAllVariables_Current_Wi1_M1_Ns = "AllVariables.Current.Wi1.M1.Ns";
        public const string KindAllVariables_Current_Wi1_M1_ValueStr = "AllVariables.Current.Wi1.M1.ValueStr";
        public const string KindAllVariables_Current_Wi1_M2_Name = "AllVariables.Current.Wi1.M2.Name";
        public const string KindAllVariables_Current_Wi1_M2_UnitType = "AllVariables.Current.Wi1.M2.UnitType";
        public const string KindAllVariables_Current_Wi1_M2_Value = "AllVariables.Current.Wi1.M2.Value";
        public const string KindAllVariables_Current_Wi1_M2_Ns = "AllVariables.Current.Wi1.M2.Ns";
        public const string KindAllVariables_Current_Wi1_M2_ValueStr = "AllVariables.Current.Wi1.M2.ValueStr";
        public const string KindAllVariables_Current_Wi1_M3_Name = "AllVariables.Current.Wi1.M3.Name";
        public const string KindAllVariables_Current_Wi1_M3_UnitType = "AllVariables.Current.Wi1.M3.UnitType";
        public const string KindAllVariables_Current_Wi1_M3_Value = "AllVariables.Current.Wi1.M3.Value";
        public const string KindAllVariables_Current_Wi1_M3_Ns = "AllVariables.Current.Wi1.M3.Ns";
        public const string KindAllVariables_Current_Wi1_M3_ValueStr = "AllVariables.Current.Wi1.M3.ValueStr";
        /// <summary>
        /// P1, P2 and P3 come next; in this Wi1 block all three are present, which is not true of
        /// the Current Wi2 block below, where the P3 group is absent.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_P1_Name = "AllVariables.Current.Wi1.P1.Name";
        public const string KindAllVariables_Current_Wi1_P1_UnitType = "AllVariables.Current.Wi1.P1.UnitType";
        public const string KindAllVariables_Current_Wi1_P1_Value = "AllVariables.Current.Wi1.P1.Value";
        public const string KindAllVariables_Current_Wi1_P1_Ns = "AllVariables.Current.Wi1.P1.Ns";
        public const string KindAllVariables_Current_Wi1_P1_ValueStr = "AllVariables.Current.Wi1.P1.ValueStr";
        public const string KindAllVariables_Current_Wi1_P2_Name = "AllVariables.Current.Wi1.P2.Name";
        public const string KindAllVariables_Current_Wi1_P2_UnitType = "AllVariables.Current.Wi1.P2.UnitType";
        public const string KindAllVariables_Current_Wi1_P2_Value = "AllVariables.Current.Wi1.P2.Value";
        public const string KindAllVariables_Current_Wi1_P2_Ns = "AllVariables.Current.Wi1.P2.Ns";
        public const string KindAllVariables_Current_Wi1_P2_ValueStr = "AllVariables.Current.Wi1.P2.ValueStr";
        /// <summary>
        /// P3 is the last of the P-numbered parameters here; after it the block moves on to Mg.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_P3_Name = "AllVariables.Current.Wi1.P3.Name";
        public const string KindAllVariables_Current_Wi1_P3_UnitType = "AllVariables.Current.Wi1.P3.UnitType";
        public const string KindAllVariables_Current_Wi1_P3_Value = "AllVariables.Current.Wi1.P3.Value";
        public const string KindAllVariables_Current_Wi1_P3_Ns = "AllVariables.Current.Wi1.P3.Ns";
        public const string KindAllVariables_Current_Wi1_P3_ValueStr = "AllVariables.Current.Wi1.P3.ValueStr";
        /// <summary>
        /// Mg, Qo and Qg follow in that order, each with its own five keys, from here to the Qg
        /// ValueStr key.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_Mg_Name = "AllVariables.Current.Wi1.Mg.Name";
        public const string KindAllVariables_Current_Wi1_Mg_UnitType = "AllVariables.Current.Wi1.Mg.UnitType";
        public const string KindAllVariables_Current_Wi1_Mg_Value = "AllVariables.Current.Wi1.Mg.Value";
        public const string KindAllVariables_Current_Wi1_Mg_Ns = "AllVariables.Current.Wi1.Mg.Ns";
        public const string KindAllVariables_Current_Wi1_Mg_ValueStr = "AllVariables.Current.Wi1.Mg.ValueStr";
        public const string KindAllVariables_Current_Wi1_Qo_Name = "AllVariables.Current.Wi1.Qo.Name";
        public const string KindAllVariables_Current_Wi1_Qo_UnitType = "AllVariables.Current.Wi1.Qo.UnitType";
        public const string KindAllVariables_Current_Wi1_Qo_Value = "AllVariables.Current.Wi1.Qo.Value";
        public const string KindAllVariables_Current_Wi1_Qo_Ns = "AllVariables.Current.Wi1.Qo.Ns";
        public const string KindAllVariables_Current_Wi1_Qo_ValueStr = "AllVariables.Current.Wi1.Qo.ValueStr";
        public const string KindAllVariables_Current_Wi1_Qg_Name = "AllVariables.Current.Wi1.Qg.Name";
        public const string KindAllVariables_Current_Wi1_Qg_UnitType = "AllVariables.Current.Wi1.Qg.UnitType";
        public const string KindAllVariables_Current_Wi1_Qg_Value = "AllVariables.Current.Wi1.Qg.Value";
        public const string KindAllVariables_Current_Wi1_Qg_Ns = "AllVariables.Current.Wi1.Qg.Ns";
        public const string KindAllVariables_Current_Wi1_Qg_ValueStr = "AllVariables.Current.Wi1.Qg.ValueStr";
        /// <summary>
        /// The dt, tx and ta groups come after Qg; these three appear in every block except the
        /// CurrentItogi blocks, which have none of them.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_dt_Name = "AllVariables.Current.Wi1.dt.Name";
        public const string KindAllVariables_Current_Wi1_dt_UnitType = "AllVariables.Current.Wi1.dt.UnitType";
        public const string KindAllVariables_Current_Wi1_dt_Value = "AllVariables.Current.Wi1.dt.Value";
        public const string KindAllVariables_Current_Wi1_dt_Ns = "AllVariables.Current.Wi1.dt.Ns";
        public const string KindAllVariables_Current_Wi1_dt_ValueStr = "AllVariables.Current.Wi1.dt.ValueStr";
        public const string KindAllVariables_Current_Wi1_tx_Name = "AllVariables.Current.Wi1.tx.Name";
        public const string KindAllVariables_Current_Wi1_tx_UnitType = "AllVariables.Current.Wi1.tx.UnitType";
        public const string KindAllVariables_Current_Wi1_tx_Value = "AllVariables.Current.Wi1.tx.Value";
        public const string KindAllVariables_Current_Wi1_tx_Ns = "AllVariables.Current.Wi1.tx.Ns";
        public const string KindAllVariables_Current_Wi1_tx_ValueStr = "AllVariables.Current.Wi1.tx.ValueStr";
        public const string KindAllVariables_Current_Wi1_ta_Name = "AllVariables.Current.Wi1.ta.Name";
        public const string KindAllVariables_Current_Wi1_ta_UnitType = "AllVariables.Current.Wi1.ta.UnitType";
        public const string KindAllVariables_Current_Wi1_ta_Value = "AllVariables.Current.Wi1.ta.Value";
        public const string KindAllVariables_Current_Wi1_ta_Ns = "AllVariables.Current.Wi1.ta.Ns";
        public const string KindAllVariables_Current_Wi1_ta_ValueStr = "AllVariables.Current.Wi1.ta.ValueStr";
        /// <summary>
        /// BHP and BOC follow; both appear in every Wi block of every AllVariables group, always as
        /// a BHP group directly before a BOC group.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_BHP_Name = "AllVariables.Current.Wi1.BHP.Name";
        public const string KindAllVariables_Current_Wi1_BHP_UnitType = "AllVariables.Current.Wi1.BHP.UnitType";
        public const string KindAllVariables_Current_Wi1_BHP_Value = "AllVariables.Current.Wi1.BHP.Value";
        public const string KindAllVariables_Current_Wi1_BHP_Ns = "AllVariables.Current.Wi1.BHP.Ns";
        public const string KindAllVariables_Current_Wi1_BHP_ValueStr = "AllVariables.Current.Wi1.BHP.ValueStr";
        public const string KindAllVariables_Current_Wi1_BOC_Name = "AllVariables.Current.Wi1.BOC.Name";
        public const string KindAllVariables_Current_Wi1_BOC_UnitType = "AllVariables.Current.Wi1.BOC.UnitType";
        public const string KindAllVariables_Current_Wi1_BOC_Value = "AllVariables.Current.Wi1.BOC.Value";
        public const string KindAllVariables_Current_Wi1_BOC_Ns = "AllVariables.Current.Wi1.BOC.Ns";
        public const string KindAllVariables_Current_Wi1_BOC_ValueStr = "AllVariables.Current.Wi1.BOC.ValueStr";
        /// <summary>
        /// G1, G2 and G3 come after BOC. These three groups appear only in the Current and
        /// CurrentItogi blocks; the ArchiveHour, ArchiveDaily, ArchiveMonth and Itogi blocks go
        /// straight from BOC to NS.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_G1_Name = "AllVariables.Current.Wi1.G1.Name";
        public const string KindAllVariables_Current_Wi1_G1_UnitType = "AllVariables.Current.Wi1.G1.UnitType";
        public const string KindAllVariables_Current_Wi1_G1_Value = "AllVariables.Current.Wi1.G1.Value";
        public const string KindAllVariables_Current_Wi1_G1_Ns = "AllVariables.Current.Wi1.G1.Ns";
        public const string KindAllVariables_Current_Wi1_G1_ValueStr = "AllVariables.Current.Wi1.G1.ValueStr";
        public const string KindAllVariables_Current_Wi1_G2_Name = "AllVariables.Current.Wi1.G2.Name";
        public const string KindAllVariables_Current_Wi1_G2_UnitType = "AllVariables.Current.Wi1.G2.UnitType";
        public const string KindAllVariables_Current_Wi1_G2_Value = "AllVariables.Current.Wi1.G2.Value";
        public const string KindAllVariables_Current_Wi1_G2_Ns = "AllVariables.Current.Wi1.G2.Ns";
        public const string KindAllVariables_Current_Wi1_G2_ValueStr = "AllVariables.Current.Wi1.G2.ValueStr";
        public const string KindAllVariables_Current_Wi1_G3_Name = "AllVariables.Current.Wi1.G3.Name";
        public const string KindAllVariables_Current_Wi1_G3_UnitType = "AllVariables.Current.Wi1.G3.UnitType";
        public const string KindAllVariables_Current_Wi1_G3_Value = "AllVariables.Current.Wi1.G3.Value";
        public const string KindAllVariables_Current_Wi1_G3_Ns = "AllVariables.Current.Wi1.G3.Ns";
        public const string KindAllVariables_Current_Wi1_G3_ValueStr = "AllVariables.Current.Wi1.G3.ValueStr";
        /// <summary>
        /// The NS parameter combined with the Ns suffix gives the value
        /// "AllVariables.Current.Wi1.NS.Ns"; the two segments differ only in letter case, so
        /// neither the identifier nor the value can be shortened by merging them.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_NS_Name = "AllVariables.Current.Wi1.NS.Name";
        public const string KindAllVariables_Current_Wi1_NS_UnitType = "AllVariables.Current.Wi1.NS.UnitType";
        public const string KindAllVariables_Current_Wi1_NS_Value = "AllVariables.Current.Wi1.NS.Value";
        public const string KindAllVariables_Current_Wi1_NS_Ns = "AllVariables.Current.Wi1.NS.Ns";
        public const string KindAllVariables_Current_Wi1_NS_ValueStr = "AllVariables.Current.Wi1.NS.ValueStr";
        /// <summary>
        /// Tnopwr, Gmin, Gmax and Tavar follow NS in that order; every Wi block of every
        /// AllVariables group ends with these four and then the 2grad group.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_Tnopwr_Name = "AllVariables.Current.Wi1.Tnopwr.Name";
        public const string KindAllVariables_Current_Wi1_Tnopwr_UnitType = "AllVariables.Current.Wi1.Tnopwr.UnitType";
        public const string KindAllVariables_Current_Wi1_Tnopwr_Value = "AllVariables.Current.Wi1.Tnopwr.Value";
        public const string KindAllVariables_Current_Wi1_Tnopwr_Ns = "AllVariables.Current.Wi1.Tnopwr.Ns";
        public const string KindAllVariables_Current_Wi1_Tnopwr_ValueStr = "AllVariables.Current.Wi1.Tnopwr.ValueStr";
        /// <summary>
        /// Gmin and Gmax are separate groups with separate keys; they share only their first letter
        /// with G1, G2 and G3, so none of these five parameter segments is equal to another.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_Gmin_Name = "AllVariables.Current.Wi1.Gmin.Name";
        public const string KindAllVariables_Current_Wi1_Gmin_UnitType = "AllVariables.Current.Wi1.Gmin.UnitType";
        public const string KindAllVariables_Current_Wi1_Gmin_Value = "AllVariables.Current.Wi1.Gmin.Value";
        public const string KindAllVariables_Current_Wi1_Gmin_Ns = "AllVariables.Current.Wi1.Gmin.Ns";
        public const string KindAllVariables_Current_Wi1_Gmin_ValueStr = "AllVariables.Current.Wi1.Gmin.ValueStr";
        public const string KindAllVariables_Current_Wi1_Gmax_Name = "AllVariables.Current.Wi1.Gmax.Name";
        public const string KindAllVariables_Current_Wi1_Gmax_UnitType = "AllVariables.Current.Wi1.Gmax.UnitType";
        public const string KindAllVariables_Current_Wi1_Gmax_Value = "AllVariables.Current.Wi1.Gmax.Value";
        public const string KindAllVariables_Current_Wi1_Gmax_Ns = "AllVariables.Current.Wi1.Gmax.Ns";
        public const string KindAllVariables_Current_Wi1_Gmax_ValueStr = "AllVariables.Current.Wi1.Gmax.ValueStr";
        public const string KindAllVariables_Current_Wi1_Tavar_Name = "AllVariables.Current.Wi1.Tavar.Name";
        public const string KindAllVariables_Current_Wi1_Tavar_UnitType = "AllVariables.Current.Wi1.Tavar.UnitType";
        public const string KindAllVariables_Current_Wi1_Tavar_Value = "AllVariables.Current.Wi1.Tavar.Value";
        public const string KindAllVariables_Current_Wi1_Tavar_Ns = "AllVariables.Current.Wi1.Tavar.Ns";
        public const string KindAllVariables_Current_Wi1_Tavar_ValueStr = "AllVariables.Current.Wi1.Tavar.ValueStr";
        /// <summary>
        /// The 2grad segment begins with a digit. That is valid inside the string value, and the
        /// identifier stays legal because it begins with "Kind" and the digit only follows an
        /// underscore; a C# identifier can't begin with a digit, so the segment could not stand
        /// alone as a name.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_2grad_Name = "AllVariables.Current.Wi1.2grad.Name";
        public const string KindAllVariables_Current_Wi1_2grad_UnitType = "AllVariables.Current.Wi1.2grad.UnitType";
        public const string KindAllVariables_Current_Wi1_2grad_Value = "AllVariables.Current.Wi1.2grad.Value";
        public const string KindAllVariables_Current_Wi1_2grad_Ns = "AllVariables.Current.Wi1.2grad.Ns";
        /// <summary>
        /// This is the last key of the Current Wi1 block; the next line begins Current Wi2 with t1
        /// again.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_2grad_ValueStr = "AllVariables.Current.Wi1.2grad.ValueStr";
        /// <summary>
        /// The Current Wi2 block runs from here to its 2grad group, 28 parameters and 140
        /// constants. Its list matches the Current Wi1 list except that it has no P3 group, so it
        /// is five constants shorter than the Wi1 block.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_t1_Name = "AllVariables.Current.Wi2.t1.Name";
        public const string KindAllVariables_Current_Wi2_t1_UnitType = "AllVariables.Current.Wi2.t1.UnitType";
        public const string KindAllVariables_Current_Wi2_t1_Value = "AllVariables.Current.Wi2.t1.Value";
        public const string KindAllVariables_Current_Wi2_t1_Ns = "AllVariables.Current.Wi2.t1.Ns";
        public const string KindAllVariables_Current_Wi2_t1_ValueStr = "AllVariables.Current.Wi2.t1.ValueStr";
        /// <summary>
        /// Apart from the Wi2 segment, these values equal their Wi1 counterparts; for example this
        /// t2 Name key differs from KindAllVariables_Current_Wi1_t2_Name only in "Wi2" against
        /// "Wi1".
        /// </summary>
        public const string KindAllVariables_Current_Wi2_t2_Name = "AllVariables.Current.Wi2.t2.Name";
        public const string KindAllVariables_Current_Wi2_t2_UnitType = "AllVariables.Current.Wi2.t2.UnitType";
        public const string KindAllVariables_Current_Wi2_t2_Value = "AllVariables.Current.Wi2.t2.Value";
        public const string KindAllVariables_Current_Wi2_t2_Ns = "AllVariables.Current.Wi2.t2.Ns";
        public const string KindAllVariables_Current_Wi2_t2_ValueStr = "AllVariables.Current.Wi2.t2.ValueStr";
        public const string KindAllVariables_Current_Wi2_t3_Name = "AllVariables.Current.Wi2.t3.Name";
        public const string KindAllVariables_Current_Wi2_t3_UnitType = "AllVariables.Current.Wi2.t3.UnitType";
        public const string KindAllVariables_Current_Wi2_t3_Value = "AllVariables.Current.Wi2.t3.Value";
        public const string KindAllVariables_Current_Wi2_t3_Ns = "AllVariables.Current.Wi2.t3.Ns";
        public const string KindAllVariables_Current_Wi2_t3_ValueStr = "AllVariables.Current.Wi2.t3.ValueStr";
        /// <summary>
        /// V1 through V3 follow the t groups exactly as in Wi1.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_V1_Name = "AllVariables.Current.Wi2.V1.Name";
        public const string KindAllVariables_Current_Wi2_V1_UnitType = "AllVariables.Current.Wi2.V1.UnitType";
        public const string KindAllVariables_Current_Wi2_V1_Value = "AllVariables.Current.Wi2.V1.Value";
        public const string KindAllVariables_Current_Wi2_V1_Ns = "AllVariables.Current.Wi2.V1.Ns";
        public const string KindAllVariables_Current_Wi2_V1_ValueStr = "AllVariables.Current.Wi2.V1.ValueStr";
        public const string KindAllVariables_Current_Wi2_V2_Name = "AllVariables.Current.Wi2.V2.Name";
        public const string KindAllVariables_Current_Wi2_V2_UnitType = "AllVariables.Current.Wi2.V2.UnitType";
        public const string KindAllVariables_Current_Wi2_V2_Value = "AllVariables.Current.Wi2.V2.Value";
        public const string KindAllVariables_Current_Wi2_V2_Ns = "AllVariables.Current.Wi2.V2.Ns";
        public const string KindAllVariables_Current_Wi2_V2_ValueStr = "AllVariables.Current.Wi2.V2.ValueStr";
        public const string KindAllVariables_Current_Wi2_V3_Name = "AllVariables.Current.Wi2.V3.Name";
        public const string KindAllVariables_Current_Wi2_V3_UnitType = "AllVariables.Current.Wi2.V3.UnitType";
        public const string KindAllVariables_Current_Wi2_V3_Value = "AllVariables.Current.Wi2.V3.Value";
        public const string KindAllVariables_Current_Wi2_V3_Ns = "AllVariables.Current.Wi2.V3.Ns";
        public const string KindAllVariables_Current_Wi2_V3_ValueStr = "AllVariables.Current.Wi2.V3.ValueStr";
        /// <summary>
        /// M1 through M3 follow, the same three groups as in Wi1.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_M1_Name = "AllVariables.Current.Wi2.M1.Name";
        public const string KindAllVariables_Current_Wi2_M1_UnitType = "AllVariables.Current.Wi2.M1.UnitType";
        public const string KindAllVariables_Current_Wi2_M1_Value = "AllVariables.Current.Wi2.M1.Value";
        public const string KindAllVariables_Current_Wi2_M1_Ns = "AllVariables.Current.Wi2.M1.Ns";
        public const string KindAllVariables_Current_Wi2_M1_ValueStr = "AllVariables.Current.Wi2.M1.ValueStr";
        public const string KindAllVariables_Current_Wi2_M2_Name = "AllVariables.Current.Wi2.M2.Name";
        public const string KindAllVariables_Current_Wi2_M2_UnitType = "AllVariables.Current.Wi2.M2.UnitType";
        public const string KindAllVariables_Current_Wi2_M2_Value = "AllVariables.Current.Wi2.M2.Value";
        public const string KindAllVariables_Current_Wi2_M2_Ns = "AllVariables.Current.Wi2.M2.Ns";
        public const string KindAllVariables_Current_Wi2_M2_ValueStr = "AllVariables.Current.Wi2.M2.ValueStr";
        public const string KindAllVariables_Current_Wi2_M3_Name = "AllVariables.Current.Wi2.M3.Name";
        public const string KindAllVariables_Current_Wi2_M3_UnitType = "AllVariables.Current.Wi2.M3.UnitType";
        public const string KindAllVariables_Current_Wi2_M3_Value = "AllVariables.Current.Wi2.M3.Value";
        public const string KindAllVariables_Current_Wi2_M3_Ns = "AllVariables.Current.Wi2.M3.Ns";
        public const string KindAllVariables_Current_Wi2_M3_ValueStr = "AllVariables.Current.Wi2.M3.ValueStr";
        /// <summary>
        /// Only P1 and P2 are declared for Current Wi2; the P2 group ends four lines below, and the
        /// next group is Mg.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_P1_Name = "AllVariables.Current.Wi2.P1.Name";
        public const string KindAllVariables_Current_Wi2_P1_UnitType = "AllVariables.Current.Wi2.P1.UnitType";
        public const string KindAllVariables_Current_Wi2_P1_Value = "AllVariables.Current.Wi2.P1.Value";
        public const string KindAllVariables_Current_Wi2_P1_Ns = "AllVariables.Current.Wi2.P1.Ns";
        public const string KindAllVariables_Current_Wi2_P1_ValueStr = "AllVariables.Current.Wi2.P1.ValueStr";
        public const string KindAllVariables_Current_Wi2_P2_Name = "AllVariables.Current.Wi2.P2.Name";
        public const string KindAllVariables_Current_Wi2_P2_UnitType = "AllVariables.Current.Wi2.P2.UnitType";
        public const string KindAllVariables_Current_Wi2_P2_Value = "AllVariables.Current.Wi2.P2.Value";
        public const string KindAllVariables_Current_Wi2_P2_Ns = "AllVariables.Current.Wi2.P2.Ns";
        public const string KindAllVariables_Current_Wi2_P2_ValueStr = "AllVariables.Current.Wi2.P2.ValueStr";
        /// <summary>
        /// Mg comes directly after P2 here, where Current Wi1 has its P3 group, so no
        /// KindAllVariables_Current_Wi2_P3 constant exists; code that builds a P3 name for Wi2 by
        /// pattern gets a string that matches no constant here.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_Mg_Name = "AllVariables.Current.Wi2.Mg.Name";
        public const string KindAllVariables_Current_Wi2_Mg_UnitType = "AllVariables.Current.Wi2.Mg.UnitType";
        public const string KindAllVariables_Current_Wi2_Mg_Value = "AllVariables.Current.Wi2.Mg.Value";
        public const string KindAllVariables_Current_Wi2_Mg_Ns = "AllVariables.Current.Wi2.Mg.Ns";
        public const string KindAllVariables_Current_Wi2_Mg_ValueStr = "AllVariables.Current.Wi2.Mg.ValueStr";
        public const string KindAllVariables_Current_Wi2_Qo_Name = "AllVariables.Current.Wi2.Qo.Name";
        public const string KindAllVariables_Current_Wi2_Qo_UnitType = "AllVariables.Current.Wi2.Qo.UnitType";
        public const string KindAllVariables_Current_Wi2_Qo_Value = "AllVariables.Current.Wi2.Qo.Value";
        public const string KindAllVariables_Current_Wi2_Qo_Ns = "AllVariables.Current.Wi2.Qo.Ns";
        public const string KindAllVariables_Current_Wi2_Qo_ValueStr = "AllVariables.Current.Wi2.Qo.ValueStr";
        public const string KindAllVariables_Current_Wi2_Qg_Name = "AllVariables.Current.Wi2.Qg.Name";
        public const string KindAllVariables_Current_Wi2_Qg_UnitType = "AllVariables.Current.Wi2.Qg.UnitType";
        public const string KindAllVariables_Current_Wi2_Qg_Value = "AllVariables.Current.Wi2.Qg.Value";
        public const string KindAllVariables_Current_Wi2_Qg_Ns = "AllVariables.Current.Wi2.Qg.Ns";
        public const string KindAllVariables_Current_Wi2_Qg_ValueStr = "AllVariables.Current.Wi2.Qg.ValueStr";
        /// <summary>
        /// dt, tx and ta follow Qg in the same order as in Wi1.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_dt_Name = "AllVariables.Current.Wi2.dt.Name";
        public const string KindAllVariables_Current_Wi2_dt_UnitType = "AllVariables.Current.Wi2.dt.UnitType";
        public const string KindAllVariables_Current_Wi2_dt_Value = "AllVariables.Current.Wi2.dt.Value";
        public const string KindAllVariables_Current_Wi2_dt_Ns = "AllVariables.Current.Wi2.dt.Ns";
        public const string KindAllVariables_Current_Wi2_dt_ValueStr = "AllVariables.Current.Wi2.dt.ValueStr";
        public const string KindAllVariables_Current_Wi2_tx_Name = "AllVariables.Current.Wi2.tx.Name";
        public const string KindAllVariables_Current_Wi2_tx_UnitType = "AllVariables.Current.Wi2.tx.UnitType";
        public const string KindAllVariables_Current_Wi2_tx_Value = "AllVariables.Current.Wi2.tx.Value";
        public const string KindAllVariables_Current_Wi2_tx_Ns = "AllVariables.Current.Wi2.tx.Ns";
        public const string KindAllVariables_Current_Wi2_tx_ValueStr = "AllVariables.Current.Wi2.tx.ValueStr";
        public const string KindAllVariables_Current_Wi2_ta_Name = "AllVariables.Current.Wi2.ta.Name";
        public const string KindAllVariables_Current_Wi2_ta_UnitType = "AllVariables.Current.Wi2.ta.UnitType";
        public const string KindAllVariables_Current_Wi2_ta_Value = "AllVariables.Current.Wi2.ta.Value";
        public const string KindAllVariables_Current_Wi2_ta_Ns = "AllVariables.Current.Wi2.ta.Ns";
        public const string KindAllVariables_Current_Wi2_ta_ValueStr = "AllVariables.Current.Wi2.ta.ValueStr";
        /// <summary>
        /// BHP and BOC follow, then G1 to G3 like Current Wi1.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_BHP_Name = "AllVariables.Current.Wi2.BHP.Name";
        public const string KindAllVariables_Current_Wi2_BHP_UnitType = "AllVariables.Current.Wi2.BHP.UnitType";
        public const string KindAllVariables_Current_Wi2_BHP_Value = "AllVariables.Current.Wi2.BHP.Value";
        public const string KindAllVariables_Current_Wi2_BHP_Ns = "AllVariables.Current.Wi2.BHP.Ns";
        public const string KindAllVariables_Current_Wi2_BHP_ValueStr = "AllVariables.Current.Wi2.BHP.ValueStr";
        public const string KindAllVariables_Current_Wi2_BOC_Name = "AllVariables.Current.Wi2.BOC.Name";
        public const string KindAllVariables_Current_Wi2_BOC_UnitType = "AllVariables.Current.Wi2.BOC.UnitType";
        public const string KindAllVariables_Current_Wi2_BOC_Value = "AllVariables.Current.Wi2.BOC.Value";
        public const string KindAllVariables_Current_Wi2_BOC_Ns = "AllVariables.Current.Wi2.BOC.Ns";
        public const string KindAllVariables_Current_Wi2_BOC_ValueStr = "AllVariables.Current.Wi2.BOC.ValueStr";
        /// <summary>
        /// G1, G2 and G3 are present for Current Wi2 as well, so in the Current group both Wi
        /// levels carry these three.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_G1_Name = "AllVariables.Current.Wi2.G1.Name";
        public const string KindAllVariables_Current_Wi2_G1_UnitType = "AllVariables.Current.Wi2.G1.UnitType";
        public const string KindAllVariables_Current_Wi2_G1_Value = "AllVariables.Current.Wi2.G1.Value";
        public const string KindAllVariables_Current_Wi2_G1_Ns = "AllVariables.Current.Wi2.G1.Ns";
        public const string KindAllVariables_Current_Wi2_G1_ValueStr = "AllVariables.Current.Wi2.G1.ValueStr";
        public const string KindAllVariables_Current_Wi2_G2_Name = "AllVariables.Current.Wi2.G2.Name";
        public const string KindAllVariables_Current_Wi2_G2_UnitType = "AllVariables.Current.Wi2.G2.UnitType";
        public const string KindAllVariables_Current_Wi2_G2_Value = "AllVariables.Current.Wi2.G2.Value";
        public const string KindAllVariables_Current_Wi2_G2_Ns = "AllVariables.Current.Wi2.G2.Ns";
        public const string KindAllVariables_Current_Wi2_G2_ValueStr = "AllVariables.Current.Wi2.G2.ValueStr";
        public const string KindAllVariables_Current_Wi2_G3_Name = "AllVariables.Current.Wi2.G3.Name";
        public const string KindAllVariables_Current_Wi2_G3_UnitType = "AllVariables.Current.Wi2.G3.UnitType";
        public const string KindAllVariables_Current_Wi2_G3_Value = "AllVariables.Current.Wi2.G3.Value";
        public const string KindAllVariables_Current_Wi2_G3_Ns = "AllVariables.Current.Wi2.G3.Ns";
        public const string KindAllVariables_Current_Wi2_G3_ValueStr = "AllVariables.Current.Wi2.G3.ValueStr";
        /// <summary>
        /// NS, Tnopwr, Gmin, Gmax, Tavar and 2grad close the Current Wi2 block in the same order as
        /// Wi1.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_NS_Name = "AllVariables.Current.Wi2.NS.Name";
        public const string KindAllVariables_Current_Wi2_NS_UnitType = "AllVariables.Current.Wi2.NS.UnitType";
        public const string KindAllVariables_Current_Wi2_NS_Value = "AllVariables.Current.Wi2.NS.Value";
        public const string KindAllVariables_Current_Wi2_NS_Ns = "AllVariables.Current.Wi2.NS.Ns";
        public const string KindAllVariables_Current_Wi2_NS_ValueStr = "AllVariables.Current.Wi2.NS.ValueStr";
        public const string KindAllVariables_Current_Wi2_Tnopwr_Name = "AllVariables.Current.Wi2.Tnopwr.Name";
        public const string KindAllVariables_Current_Wi2_Tnopwr_UnitType = "AllVariables.Current.Wi2.Tnopwr.UnitType";
        public const string KindAllVariables_Current_Wi2_Tnopwr_Value = "AllVariables.Current.Wi2.Tnopwr.Value";
        public const string KindAllVariables_Current_Wi2_Tnopwr_Ns = "AllVariables.Current.Wi2.Tnopwr.Ns";
        public const string KindAllVariables_Current_Wi2_Tnopwr_ValueStr = "AllVariables.Current.Wi2.Tnopwr.ValueStr";
        public const string KindAllVariables_Current_Wi2_Gmin_Name = "AllVariables.Current.Wi2.Gmin.Name";
        public const string KindAllVariables_Current_Wi2_Gmin_UnitType = "AllVariables.Current.Wi2.Gmin.UnitType";
        public const string KindAllVariables_Current_Wi2_Gmin_Value = "AllVariables.Current.Wi2.Gmin.Value";
        public const string KindAllVariables_Current_Wi2_Gmin_Ns = "AllVariables.Current.Wi2.Gmin.Ns";
        public const string KindAllVariables_Current_Wi2_Gmin_ValueStr = "AllVariables.Current.Wi2.Gmin.ValueStr";
        public const string KindAllVariables_Current_Wi2_Gmax_Name = "AllVariables.Current.Wi2.Gmax.Name";
        public const string KindAllVariables_Current_Wi2_Gmax_UnitType = "AllVariables.Current.Wi2.Gmax.UnitType";
        public const string KindAllVariables_Current_Wi2_Gmax_Value = "AllVariables.Current.Wi2.Gmax.Value";
        public const string KindAllVariables_Current_Wi2_Gmax_Ns = "AllVariables.Current.Wi2.Gmax.Ns";
        public const string KindAllVariables_Current_Wi2_Gmax_ValueStr = "AllVariables.Current.Wi2.Gmax.ValueStr";
        public const string KindAllVariables_Current_Wi2_Tavar_Name = "AllVariables.Current.Wi2.Tavar.Name";
        public const string KindAllVariables_Current_Wi2_Tavar_UnitType = "AllVariables.Current.Wi2.Tavar.UnitType";
        public const string KindAllVariables_Current_Wi2_Tavar_Value = "AllVariables.Current.Wi2.Tavar.Value";
        public const string KindAllVariables_Current_Wi2_Tavar_Ns = "AllVariables.Current.Wi2.Tavar.Ns";
        public const string KindAllVariables_Current_Wi2_Tavar_ValueStr = "AllVariables.Current.Wi2.Tavar.ValueStr";
        /// <summary>
        /// The 2grad group is the last of the Current group; the next line starts CurrentItogi.
        /// </summary>
        public const string KindAllVariables_Current_Wi2_2grad_Name = "AllVariables.Current.Wi2.2grad.Name";
        public const string KindAllVariables_Current_Wi2_2grad_UnitType = "AllVariables.Current.Wi2.2grad.UnitType";
        public const string KindAllVariables_Current_Wi2_2grad_Value = "AllVariables.Current.Wi2.2grad.Value";
        public const string KindAllVariables_Current_Wi2_2grad_Ns = "AllVariables.Current.Wi2.2grad.Ns";
        public const string KindAllVariables_Current_Wi2_2grad_ValueStr = "AllVariables.Current.Wi2.2grad.ValueStr";
        /// <summary>
        /// The CurrentItogi Wi1 block runs from here to its 2grad group: 21 parameters and 105
        /// constants. Its list is V1, V2, V3, DI, M1, M2, M3, Mg, Qo, Qg, BHP, BOC, G1, G2, G3, NS,
        /// Tnopwr, Gmin, Gmax, Tavar, 2grad, so it has no t1 to t3, no P groups and no dt, tx or
        /// ta.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_V1_Name = "AllVariables.CurrentItogi.Wi1.V1.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_V1_UnitType = "AllVariables.CurrentItogi.Wi1.V1.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_V1_Value = "AllVariables.CurrentItogi.Wi1.V1.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_V1_Ns = "AllVariables.CurrentItogi.Wi1.V1.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_V1_ValueStr = "AllVariables.CurrentItogi.Wi1.V1.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_V2_Name = "AllVariables.CurrentItogi.Wi1.V2.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_V2_UnitType = "AllVariables.CurrentItogi.Wi1.V2.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_V2_Value = "AllVariables.CurrentItogi.Wi1.V2.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_V2_Ns = "AllVariables.CurrentItogi.Wi1.V2.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_V2_ValueStr = "AllVariables.CurrentItogi.Wi1.V2.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_V3_Name = "AllVariables.CurrentItogi.Wi1.V3.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_V3_UnitType = "AllVariables.CurrentItogi.Wi1.V3.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_V3_Value = "AllVariables.CurrentItogi.Wi1.V3.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_V3_Ns = "AllVariables.CurrentItogi.Wi1.V3.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_V3_ValueStr = "AllVariables.CurrentItogi.Wi1.V3.ValueStr";
        /// <summary>
        /// DI appears here for the first time, between V3 and M1. It is absent from both Current
        /// blocks and present in every later Wi block, always in this position.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_DI_Name = "AllVariables.CurrentItogi.Wi1.DI.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_DI_UnitType = "AllVariables.CurrentItogi.Wi1.DI.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_DI_Value = "AllVariables.CurrentItogi.Wi1.DI.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_DI_Ns = "AllVariables.CurrentItogi.Wi1.DI.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_DI_ValueStr = "AllVariables.CurrentItogi.Wi1.DI.ValueStr";
        /// <summary>
        /// M1 through M3 follow DI directly; with no P groups in CurrentItogi, Mg comes right after
        /// M3.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_M1_Name = "AllVariables.CurrentItogi.Wi1.M1.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_M1_UnitType = "AllVariables.CurrentItogi.Wi1.M1.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_M1_Value = "AllVariables.CurrentItogi.Wi1.M1.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_M1_Ns = "AllVariables.CurrentItogi.Wi1.M1.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_M1_ValueStr = "AllVariables.CurrentItogi.Wi1.M1.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_M2_Name = "AllVariables.CurrentItogi.Wi1.M2.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_M2_UnitType = "AllVariables.CurrentItogi.Wi1.M2.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_M2_Value = "AllVariables.CurrentItogi.Wi1.M2.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_M2_Ns = "AllVariables.CurrentItogi.Wi1.M2.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_M2_ValueStr = "AllVariables.CurrentItogi.Wi1.M2.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_M3_Name = "AllVariables.CurrentItogi.Wi1.M3.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_M3_UnitType = "AllVariables.CurrentItogi.Wi1.M3.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_M3_Value = "AllVariables.CurrentItogi.Wi1.M3.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_M3_Ns = "AllVariables.CurrentItogi.Wi1.M3.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_M3_ValueStr = "AllVariables.CurrentItogi.Wi1.M3.ValueStr";
        /// <summary>
        /// Mg, Qo and Qg follow M3; the block then skips dt, tx and ta and goes on to BHP.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_Mg_Name = "AllVariables.CurrentItogi.Wi1.Mg.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Mg_UnitType = "AllVariables.CurrentItogi.Wi1.Mg.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Mg_Value = "AllVariables.CurrentItogi.Wi1.Mg.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Mg_Ns = "AllVariables.CurrentItogi.Wi1.Mg.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Mg_ValueStr = "AllVariables.CurrentItogi.Wi1.Mg.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_Qo_Name = "AllVariables.CurrentItogi.Wi1.Qo.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Qo_UnitType = "AllVariables.CurrentItogi.Wi1.Qo.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Qo_Value = "AllVariables.CurrentItogi.Wi1.Qo.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Qo_Ns = "AllVariables.CurrentItogi.Wi1.Qo.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Qo_ValueStr = "AllVariables.CurrentItogi.Wi1.Qo.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_Qg_Name = "AllVariables.CurrentItogi.Wi1.Qg.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Qg_UnitType = "AllVariables.CurrentItogi.Wi1.Qg.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Qg_Value = "AllVariables.CurrentItogi.Wi1.Qg.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Qg_Ns = "AllVariables.CurrentItogi.Wi1.Qg.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Qg_ValueStr = "AllVariables.CurrentItogi.Wi1.Qg.ValueStr";
        /// <summary>
        /// BHP follows Qg directly here, since CurrentItogi declares no dt, tx or ta groups.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_BHP_Name = "AllVariables.CurrentItogi.Wi1.BHP.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_BHP_UnitType = "AllVariables.CurrentItogi.Wi1.BHP.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_BHP_Value = "AllVariables.CurrentItogi.Wi1.BHP.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_BHP_Ns = "AllVariables.CurrentItogi.Wi1.BHP.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_BHP_ValueStr = "AllVariables.CurrentItogi.Wi1.BHP.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_BOC_Name = "AllVariables.CurrentItogi.Wi1.BOC.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_BOC_UnitType = "AllVariables.CurrentItogi.Wi1.BOC.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_BOC_Value = "AllVariables.CurrentItogi.Wi1.BOC.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_BOC_Ns = "AllVariables.CurrentItogi.Wi1.BOC.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_BOC_ValueStr = "AllVariables.CurrentItogi.Wi1.BOC.ValueStr";
        /// <summary>
        /// G1, G2 and G3 are present in CurrentItogi, as in Current, and in no later group.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_G1_Name = "AllVariables.CurrentItogi.Wi1.G1.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_G1_UnitType = "AllVariables.CurrentItogi.Wi1.G1.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_G1_Value = "AllVariables.CurrentItogi.Wi1.G1.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_G1_Ns = "AllVariables.CurrentItogi.Wi1.G1.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_G1_ValueStr = "AllVariables.CurrentItogi.Wi1.G1.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_G2_Name = "AllVariables.CurrentItogi.Wi1.G2.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_G2_UnitType = "AllVariables.CurrentItogi.Wi1.G2.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_G2_Value = "AllVariables.CurrentItogi.Wi1.G2.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_G2_Ns = "AllVariables.CurrentItogi.Wi1.G2.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_G2_ValueStr = "AllVariables.CurrentItogi.Wi1.G2.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_G3_Name = "AllVariables.CurrentItogi.Wi1.G3.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_G3_UnitType = "AllVariables.CurrentItogi.Wi1.G3.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_G3_Value = "AllVariables.CurrentItogi.Wi1.G3.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_G3_Ns = "AllVariables.CurrentItogi.Wi1.G3.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_G3_ValueStr = "AllVariables.CurrentItogi.Wi1.G3.ValueStr";
        /// <summary>
        /// NS through 2grad close this block in the same order as every other block.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi1_NS_Name = "AllVariables.CurrentItogi.Wi1.NS.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_NS_UnitType = "AllVariables.CurrentItogi.Wi1.NS.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_NS_Value = "AllVariables.CurrentItogi.Wi1.NS.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_NS_Ns = "AllVariables.CurrentItogi.Wi1.NS.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_NS_ValueStr = "AllVariables.CurrentItogi.Wi1.NS.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_Tnopwr_Name = "AllVariables.CurrentItogi.Wi1.Tnopwr.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Tnopwr_UnitType = "AllVariables.CurrentItogi.Wi1.Tnopwr.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Tnopwr_Value = "AllVariables.CurrentItogi.Wi1.Tnopwr.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Tnopwr_Ns = "AllVariables.CurrentItogi.Wi1.Tnopwr.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Tnopwr_ValueStr = "AllVariables.CurrentItogi.Wi1.Tnopwr.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmin_Name = "AllVariables.CurrentItogi.Wi1.Gmin.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmin_UnitType = "AllVariables.CurrentItogi.Wi1.Gmin.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmin_Value = "AllVariables.CurrentItogi.Wi1.Gmin.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmin_Ns = "AllVariables.CurrentItogi.Wi1.Gmin.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmin_ValueStr = "AllVariables.CurrentItogi.Wi1.Gmin.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmax_Name = "AllVariables.CurrentItogi.Wi1.Gmax.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmax_UnitType = "AllVariables.CurrentItogi.Wi1.Gmax.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmax_Value = "AllVariables.CurrentItogi.Wi1.Gmax.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmax_Ns = "AllVariables.CurrentItogi.Wi1.Gmax.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Gmax_ValueStr = "AllVariables.CurrentItogi.Wi1.Gmax.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_Tavar_Name = "AllVariables.CurrentItogi.Wi1.Tavar.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_Tavar_UnitType = "AllVariables.CurrentItogi.Wi1.Tavar.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_Tavar_Value = "AllVariables.CurrentItogi.Wi1.Tavar.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_Tavar_Ns = "AllVariables.CurrentItogi.Wi1.Tavar.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_Tavar_ValueStr = "AllVariables.CurrentItogi.Wi1.Tavar.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi1_2grad_Name = "AllVariables.CurrentItogi.Wi1.2grad.Name";
        public const string KindAllVariables_CurrentItogi_Wi1_2grad_UnitType = "AllVariables.CurrentItogi.Wi1.2grad.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi1_2grad_Value = "AllVariables.CurrentItogi.Wi1.2grad.Value";
        public const string KindAllVariables_CurrentItogi_Wi1_2grad_Ns = "AllVariables.CurrentItogi.Wi1.2grad.Ns";
        public const string KindAllVariables_CurrentItogi_Wi1_2grad_ValueStr = "AllVariables.CurrentItogi.Wi1.2grad.ValueStr";
        /// <summary>
        /// The CurrentItogi Wi2 block starts here with V1 and holds the same 21 parameters in the
        /// same order as CurrentItogi Wi1. This is the only AllVariables group whose two Wi blocks
        /// have equal lists, since there is no P3 to leave out.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi2_V1_Name = "AllVariables.CurrentItogi.Wi2.V1.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_V1_UnitType = "AllVariables.CurrentItogi.Wi2.V1.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_V1_Value = "AllVariables.CurrentItogi.Wi2.V1.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_V1_Ns = "AllVariables.CurrentItogi.Wi2.V1.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_V1_ValueStr = "AllVariables.CurrentItogi.Wi2.V1.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_V2_Name = "AllVariables.CurrentItogi.Wi2.V2.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_V2_UnitType = "AllVariables.CurrentItogi.Wi2.V2.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_V2_Value = "AllVariables.CurrentItogi.Wi2.V2.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_V2_Ns = "AllVariables.CurrentItogi.Wi2.V2.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_V2_ValueStr = "AllVariables.CurrentItogi.Wi2.V2.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_V3_Name = "AllVariables.CurrentItogi.Wi2.V3.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_V3_UnitType = "AllVariables.CurrentItogi.Wi2.V3.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_V3_Value = "AllVariables.CurrentItogi.Wi2.V3.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_V3_Ns = "AllVariables.CurrentItogi.Wi2.V3.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_V3_ValueStr = "AllVariables.CurrentItogi.Wi2.V3.ValueStr";
        /// <summary>
        /// DI in Wi2 sits between V3 and M1, as in Wi1.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi2_DI_Name = "AllVariables.CurrentItogi.Wi2.DI.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_DI_UnitType = "AllVariables.CurrentItogi.Wi2.DI.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_DI_Value = "AllVariables.CurrentItogi.Wi2.DI.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_DI_Ns = "AllVariables.CurrentItogi.Wi2.DI.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_DI_ValueStr = "AllVariables.CurrentItogi.Wi2.DI.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_M1_Name = "AllVariables.CurrentItogi.Wi2.M1.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_M1_UnitType = "AllVariables.CurrentItogi.Wi2.M1.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_M1_Value = "AllVariables.CurrentItogi.Wi2.M1.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_M1_Ns = "AllVariables.CurrentItogi.Wi2.M1.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_M1_ValueStr = "AllVariables.CurrentItogi.Wi2.M1.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_M2_Name = "AllVariables.CurrentItogi.Wi2.M2.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_M2_UnitType = "AllVariables.CurrentItogi.Wi2.M2.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_M2_Value = "AllVariables.CurrentItogi.Wi2.M2.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_M2_Ns = "AllVariables.CurrentItogi.Wi2.M2.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_M2_ValueStr = "AllVariables.CurrentItogi.Wi2.M2.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_M3_Name = "AllVariables.CurrentItogi.Wi2.M3.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_M3_UnitType = "AllVariables.CurrentItogi.Wi2.M3.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_M3_Value = "AllVariables.CurrentItogi.Wi2.M3.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_M3_Ns = "AllVariables.CurrentItogi.Wi2.M3.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_M3_ValueStr = "AllVariables.CurrentItogi.Wi2.M3.ValueStr";
        /// <summary>
        /// Mg follows M3 directly, as in the Wi1 block.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi2_Mg_Name = "AllVariables.CurrentItogi.Wi2.Mg.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Mg_UnitType = "AllVariables.CurrentItogi.Wi2.Mg.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Mg_Value = "AllVariables.CurrentItogi.Wi2.Mg.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Mg_Ns = "AllVariables.CurrentItogi.Wi2.Mg.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Mg_ValueStr = "AllVariables.CurrentItogi.Wi2.Mg.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_Qo_Name = "AllVariables.CurrentItogi.Wi2.Qo.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Qo_UnitType = "AllVariables.CurrentItogi.Wi2.Qo.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Qo_Value = "AllVariables.CurrentItogi.Wi2.Qo.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Qo_Ns = "AllVariables.CurrentItogi.Wi2.Qo.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Qo_ValueStr = "AllVariables.CurrentItogi.Wi2.Qo.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_Qg_Name = "AllVariables.CurrentItogi.Wi2.Qg.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Qg_UnitType = "AllVariables.CurrentItogi.Wi2.Qg.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Qg_Value = "AllVariables.CurrentItogi.Wi2.Qg.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Qg_Ns = "AllVariables.CurrentItogi.Wi2.Qg.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Qg_ValueStr = "AllVariables.CurrentItogi.Wi2.Qg.ValueStr";
        /// <summary>
        /// BHP, BOC and then G1 to G3 follow Qg.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi2_BHP_Name = "AllVariables.CurrentItogi.Wi2.BHP.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_BHP_UnitType = "AllVariables.CurrentItogi.Wi2.BHP.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_BHP_Value = "AllVariables.CurrentItogi.Wi2.BHP.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_BHP_Ns = "AllVariables.CurrentItogi.Wi2.BHP.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_BHP_ValueStr = "AllVariables.CurrentItogi.Wi2.BHP.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_BOC_Name = "AllVariables.CurrentItogi.Wi2.BOC.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_BOC_UnitType = "AllVariables.CurrentItogi.Wi2.BOC.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_BOC_Value = "AllVariables.CurrentItogi.Wi2.BOC.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_BOC_Ns = "AllVariables.CurrentItogi.Wi2.BOC.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_BOC_ValueStr = "AllVariables.CurrentItogi.Wi2.BOC.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_G1_Name = "AllVariables.CurrentItogi.Wi2.G1.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_G1_UnitType = "AllVariables.CurrentItogi.Wi2.G1.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_G1_Value = "AllVariables.CurrentItogi.Wi2.G1.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_G1_Ns = "AllVariables.CurrentItogi.Wi2.G1.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_G1_ValueStr = "AllVariables.CurrentItogi.Wi2.G1.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_G2_Name = "AllVariables.CurrentItogi.Wi2.G2.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_G2_UnitType = "AllVariables.CurrentItogi.Wi2.G2.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_G2_Value = "AllVariables.CurrentItogi.Wi2.G2.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_G2_Ns = "AllVariables.CurrentItogi.Wi2.G2.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_G2_ValueStr = "AllVariables.CurrentItogi.Wi2.G2.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_G3_Name = "AllVariables.CurrentItogi.Wi2.G3.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_G3_UnitType = "AllVariables.CurrentItogi.Wi2.G3.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_G3_Value = "AllVariables.CurrentItogi.Wi2.G3.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_G3_Ns = "AllVariables.CurrentItogi.Wi2.G3.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_G3_ValueStr = "AllVariables.CurrentItogi.Wi2.G3.ValueStr";
        /// <summary>
        /// NS, Tnopwr, Gmin, Gmax, Tavar and 2grad end the CurrentItogi group.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi2_NS_Name = "AllVariables.CurrentItogi.Wi2.NS.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_NS_UnitType = "AllVariables.CurrentItogi.Wi2.NS.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_NS_Value = "AllVariables.CurrentItogi.Wi2.NS.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_NS_Ns = "AllVariables.CurrentItogi.Wi2.NS.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_NS_ValueStr = "AllVariables.CurrentItogi.Wi2.NS.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_Tnopwr_Name = "AllVariables.CurrentItogi.Wi2.Tnopwr.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Tnopwr_UnitType = "AllVariables.CurrentItogi.Wi2.Tnopwr.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Tnopwr_Value = "AllVariables.CurrentItogi.Wi2.Tnopwr.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Tnopwr_Ns = "AllVariables.CurrentItogi.Wi2.Tnopwr.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Tnopwr_ValueStr = "AllVariables.CurrentItogi.Wi2.Tnopwr.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmin_Name = "AllVariables.CurrentItogi.Wi2.Gmin.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmin_UnitType = "AllVariables.CurrentItogi.Wi2.Gmin.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmin_Value = "AllVariables.CurrentItogi.Wi2.Gmin.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmin_Ns = "AllVariables.CurrentItogi.Wi2.Gmin.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmin_ValueStr = "AllVariables.CurrentItogi.Wi2.Gmin.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmax_Name = "AllVariables.CurrentItogi.Wi2.Gmax.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmax_UnitType = "AllVariables.CurrentItogi.Wi2.Gmax.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmax_Value = "AllVariables.CurrentItogi.Wi2.Gmax.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmax_Ns = "AllVariables.CurrentItogi.Wi2.Gmax.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Gmax_ValueStr = "AllVariables.CurrentItogi.Wi2.Gmax.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_Tavar_Name = "AllVariables.CurrentItogi.Wi2.Tavar.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_Tavar_UnitType = "AllVariables.CurrentItogi.Wi2.Tavar.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_Tavar_Value = "AllVariables.CurrentItogi.Wi2.Tavar.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_Tavar_Ns = "AllVariables.CurrentItogi.Wi2.Tavar.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_Tavar_ValueStr = "AllVariables.CurrentItogi.Wi2.Tavar.ValueStr";
        public const string KindAllVariables_CurrentItogi_Wi2_2grad_Name = "AllVariables.CurrentItogi.Wi2.2grad.Name";
        public const string KindAllVariables_CurrentItogi_Wi2_2grad_UnitType = "AllVariables.CurrentItogi.Wi2.2grad.UnitType";
        public const string KindAllVariables_CurrentItogi_Wi2_2grad_Value = "AllVariables.CurrentItogi.Wi2.2grad.Value";
        public const string KindAllVariables_CurrentItogi_Wi2_2grad_Ns = "AllVariables.CurrentItogi.Wi2.2grad.Ns";
        public const string KindAllVariables_CurrentItogi_Wi2_2grad_ValueStr = "AllVariables.CurrentItogi.Wi2.2grad.ValueStr";
        /// <summary>
        /// The ArchiveHour Wi1 block runs from here to its 2grad group: 27 parameters and 135
        /// constants. Its list is the Current Wi1 list with DI added after V3 and with G1, G2 and
        /// G3 left out: 29 + 1 − 3 = 27.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_t1_Name = "AllVariables.ArchiveHour.Wi1.t1.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_t1_UnitType = "AllVariables.ArchiveHour.Wi1.t1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_t1_Value = "AllVariables.ArchiveHour.Wi1.t1.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_t1_Ns = "AllVariables.ArchiveHour.Wi1.t1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_t1_ValueStr = "AllVariables.ArchiveHour.Wi1.t1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_t2_Name = "AllVariables.ArchiveHour.Wi1.t2.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_t2_UnitType = "AllVariables.ArchiveHour.Wi1.t2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_t2_Value = "AllVariables.ArchiveHour.Wi1.t2.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_t2_Ns = "AllVariables.ArchiveHour.Wi1.t2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_t2_ValueStr = "AllVariables.ArchiveHour.Wi1.t2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_t3_Name = "AllVariables.ArchiveHour.Wi1.t3.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_t3_UnitType = "AllVariables.ArchiveHour.Wi1.t3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_t3_Value = "AllVariables.ArchiveHour.Wi1.t3.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_t3_Ns = "AllVariables.ArchiveHour.Wi1.t3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_t3_ValueStr = "AllVariables.ArchiveHour.Wi1.t3.ValueStr";
        /// <summary>
        /// V1 to V3 follow the three t groups as in Current.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_V1_Name = "AllVariables.ArchiveHour.Wi1.V1.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_V1_UnitType = "AllVariables.ArchiveHour.Wi1.V1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_V1_Value = "AllVariables.ArchiveHour.Wi1.V1.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_V1_Ns = "AllVariables.ArchiveHour.Wi1.V1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_V1_ValueStr = "AllVariables.ArchiveHour.Wi1.V1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_V2_Name = "AllVariables.ArchiveHour.Wi1.V2.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_V2_UnitType = "AllVariables.ArchiveHour.Wi1.V2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_V2_Value = "AllVariables.ArchiveHour.Wi1.V2.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_V2_Ns = "AllVariables.ArchiveHour.Wi1.V2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_V2_ValueStr = "AllVariables.ArchiveHour.Wi1.V2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_V3_Name = "AllVariables.ArchiveHour.Wi1.V3.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_V3_UnitType = "AllVariables.ArchiveHour.Wi1.V3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_V3_Value = "AllVariables.ArchiveHour.Wi1.V3.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_V3_Ns = "AllVariables.ArchiveHour.Wi1.V3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_V3_ValueStr = "AllVariables.ArchiveHour.Wi1.V3.ValueStr";
        /// <summary>
        /// DI sits between V3 and M1, as in CurrentItogi.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_DI_Name = "AllVariables.ArchiveHour.Wi1.DI.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_DI_UnitType = "AllVariables.ArchiveHour.Wi1.DI.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_DI_Value = "AllVariables.ArchiveHour.Wi1.DI.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_DI_Ns = "AllVariables.ArchiveHour.Wi1.DI.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_DI_ValueStr = "AllVariables.ArchiveHour.Wi1.DI.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_M1_Name = "AllVariables.ArchiveHour.Wi1.M1.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_M1_UnitType = "AllVariables.ArchiveHour.Wi1.M1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_M1_Value = "AllVariables.ArchiveHour.Wi1.M1.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_M1_Ns = "AllVariables.ArchiveHour.Wi1.M1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_M1_ValueStr = "AllVariables.ArchiveHour.Wi1.M1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_M2_Name = "AllVariables.ArchiveHour.Wi1.M2.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_M2_UnitType = "AllVariables.ArchiveHour.Wi1.M2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_M2_Value = "AllVariables.ArchiveHour.Wi1.M2.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_M2_Ns = "AllVariables.ArchiveHour.Wi1.M2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_M2_ValueStr = "AllVariables.ArchiveHour.Wi1.M2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_M3_Name = "AllVariables.ArchiveHour.Wi1.M3.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_M3_UnitType = "AllVariables.ArchiveHour.Wi1.M3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_M3_Value = "AllVariables.ArchiveHour.Wi1.M3.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_M3_Ns = "AllVariables.ArchiveHour.Wi1.M3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_M3_ValueStr = "AllVariables.ArchiveHour.Wi1.M3.ValueStr";
        /// <summary>
        /// P1, P2 and P3 are all present for Wi1, as in Current Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_P1_Name = "AllVariables.ArchiveHour.Wi1.P1.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_P1_UnitType = "AllVariables.ArchiveHour.Wi1.P1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_P1_Value = "AllVariables.ArchiveHour.Wi1.P1.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_P1_Ns = "AllVariables.ArchiveHour.Wi1.P1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_P1_ValueStr = "AllVariables.ArchiveHour.Wi1.P1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_P2_Name = "AllVariables.ArchiveHour.Wi1.P2.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_P2_UnitType = "AllVariables.ArchiveHour.Wi1.P2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_P2_Value = "AllVariables.ArchiveHour.Wi1.P2.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_P2_Ns = "AllVariables.ArchiveHour.Wi1.P2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_P2_ValueStr = "AllVariables.ArchiveHour.Wi1.P2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_P3_Name = "AllVariables.ArchiveHour.Wi1.P3.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_P3_UnitType = "AllVariables.ArchiveHour.Wi1.P3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_P3_Value = "AllVariables.ArchiveHour.Wi1.P3.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_P3_Ns = "AllVariables.ArchiveHour.Wi1.P3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_P3_ValueStr = "AllVariables.ArchiveHour.Wi1.P3.ValueStr";
        /// <summary>
        /// Mg, Qo, Qg, dt, tx and ta follow P3 in the same order as in Current Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_Mg_Name = "AllVariables.ArchiveHour.Wi1.Mg.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Mg_UnitType = "AllVariables.ArchiveHour.Wi1.Mg.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Mg_Value = "AllVariables.ArchiveHour.Wi1.Mg.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Mg_Ns = "AllVariables.ArchiveHour.Wi1.Mg.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Mg_ValueStr = "AllVariables.ArchiveHour.Wi1.Mg.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_Qo_Name = "AllVariables.ArchiveHour.Wi1.Qo.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Qo_UnitType = "AllVariables.ArchiveHour.Wi1.Qo.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Qo_Value = "AllVariables.ArchiveHour.Wi1.Qo.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Qo_Ns = "AllVariables.ArchiveHour.Wi1.Qo.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Qo_ValueStr = "AllVariables.ArchiveHour.Wi1.Qo.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_Qg_Name = "AllVariables.ArchiveHour.Wi1.Qg.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Qg_UnitType = "AllVariables.ArchiveHour.Wi1.Qg.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Qg_Value = "AllVariables.ArchiveHour.Wi1.Qg.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Qg_Ns = "AllVariables.ArchiveHour.Wi1.Qg.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Qg_ValueStr = "AllVariables.ArchiveHour.Wi1.Qg.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_dt_Name = "AllVariables.ArchiveHour.Wi1.dt.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_dt_UnitType = "AllVariables.ArchiveHour.Wi1.dt.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_dt_Value = "AllVariables.ArchiveHour.Wi1.dt.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_dt_Ns = "AllVariables.ArchiveHour.Wi1.dt.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_dt_ValueStr = "AllVariables.ArchiveHour.Wi1.dt.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_tx_Name = "AllVariables.ArchiveHour.Wi1.tx.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_tx_UnitType = "AllVariables.ArchiveHour.Wi1.tx.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_tx_Value = "AllVariables.ArchiveHour.Wi1.tx.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_tx_Ns = "AllVariables.ArchiveHour.Wi1.tx.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_tx_ValueStr = "AllVariables.ArchiveHour.Wi1.tx.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_ta_Name = "AllVariables.ArchiveHour.Wi1.ta.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_ta_UnitType = "AllVariables.ArchiveHour.Wi1.ta.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_ta_Value = "AllVariables.ArchiveHour.Wi1.ta.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_ta_Ns = "AllVariables.ArchiveHour.Wi1.ta.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_ta_ValueStr = "AllVariables.ArchiveHour.Wi1.ta.ValueStr";
        /// <summary>
        /// BHP and BOC follow ta as in Current.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_BHP_Name = "AllVariables.ArchiveHour.Wi1.BHP.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_BHP_UnitType = "AllVariables.ArchiveHour.Wi1.BHP.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_BHP_Value = "AllVariables.ArchiveHour.Wi1.BHP.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_BHP_Ns = "AllVariables.ArchiveHour.Wi1.BHP.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_BHP_ValueStr = "AllVariables.ArchiveHour.Wi1.BHP.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_BOC_Name = "AllVariables.ArchiveHour.Wi1.BOC.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_BOC_UnitType = "AllVariables.ArchiveHour.Wi1.BOC.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_BOC_Value = "AllVariables.ArchiveHour.Wi1.BOC.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_BOC_Ns = "AllVariables.ArchiveHour.Wi1.BOC.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_BOC_ValueStr = "AllVariables.ArchiveHour.Wi1.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC directly; no G1, G2 or G3 groups exist in ArchiveHour, so names built on
        /// that pattern match no constant here.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_NS_Name = "AllVariables.ArchiveHour.Wi1.NS.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_NS_UnitType = "AllVariables.ArchiveHour.Wi1.NS.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_NS_Value = "AllVariables.ArchiveHour.Wi1.NS.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_NS_Ns = "AllVariables.ArchiveHour.Wi1.NS.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_NS_ValueStr = "AllVariables.ArchiveHour.Wi1.NS.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_Tnopwr_Name = "AllVariables.ArchiveHour.Wi1.Tnopwr.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Tnopwr_UnitType = "AllVariables.ArchiveHour.Wi1.Tnopwr.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Tnopwr_Value = "AllVariables.ArchiveHour.Wi1.Tnopwr.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Tnopwr_Ns = "AllVariables.ArchiveHour.Wi1.Tnopwr.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Tnopwr_ValueStr = "AllVariables.ArchiveHour.Wi1.Tnopwr.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmin_Name = "AllVariables.ArchiveHour.Wi1.Gmin.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmin_UnitType = "AllVariables.ArchiveHour.Wi1.Gmin.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmin_Value = "AllVariables.ArchiveHour.Wi1.Gmin.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmin_Ns = "AllVariables.ArchiveHour.Wi1.Gmin.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmin_ValueStr = "AllVariables.ArchiveHour.Wi1.Gmin.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmax_Name = "AllVariables.ArchiveHour.Wi1.Gmax.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmax_UnitType = "AllVariables.ArchiveHour.Wi1.Gmax.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmax_Value = "AllVariables.ArchiveHour.Wi1.Gmax.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmax_Ns = "AllVariables.ArchiveHour.Wi1.Gmax.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Gmax_ValueStr = "AllVariables.ArchiveHour.Wi1.Gmax.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi1_Tavar_Name = "AllVariables.ArchiveHour.Wi1.Tavar.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_Tavar_UnitType = "AllVariables.ArchiveHour.Wi1.Tavar.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_Tavar_Value = "AllVariables.ArchiveHour.Wi1.Tavar.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_Tavar_Ns = "AllVariables.ArchiveHour.Wi1.Tavar.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_Tavar_ValueStr = "AllVariables.ArchiveHour.Wi1.Tavar.ValueStr";
        /// <summary>
        /// The 2grad group ends ArchiveHour Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi1_2grad_Name = "AllVariables.ArchiveHour.Wi1.2grad.Name";
        public const string KindAllVariables_ArchiveHour_Wi1_2grad_UnitType = "AllVariables.ArchiveHour.Wi1.2grad.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi1_2grad_Value = "AllVariables.ArchiveHour.Wi1.2grad.Value";
        public const string KindAllVariables_ArchiveHour_Wi1_2grad_Ns = "AllVariables.ArchiveHour.Wi1.2grad.Ns";
        public const string KindAllVariables_ArchiveHour_Wi1_2grad_ValueStr = "AllVariables.ArchiveHour.Wi1.2grad.ValueStr";
        /// <summary>
        /// The ArchiveHour Wi2 block runs from here to its 2grad group: 26 parameters and 130
        /// constants, the ArchiveHour Wi1 list without P3. Wi1 and Wi2 together make 135 + 130 =
        /// 265 constants.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi2_t1_Name = "AllVariables.ArchiveHour.Wi2.t1.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_t1_UnitType = "AllVariables.ArchiveHour.Wi2.t1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_t1_Value = "AllVariables.ArchiveHour.Wi2.t1.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_t1_Ns = "AllVariables.ArchiveHour.Wi2.t1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_t1_ValueStr = "AllVariables.ArchiveHour.Wi2.t1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_t2_Name = "AllVariables.ArchiveHour.Wi2.t2.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_t2_UnitType = "AllVariables.ArchiveHour.Wi2.t2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_t2_Value = "AllVariables.ArchiveHour.Wi2.t2.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_t2_Ns = "AllVariables.ArchiveHour.Wi2.t2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_t2_ValueStr = "AllVariables.ArchiveHour.Wi2.t2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_t3_Name = "AllVariables.ArchiveHour.Wi2.t3.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_t3_UnitType = "AllVariables.ArchiveHour.Wi2.t3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_t3_Value = "AllVariables.ArchiveHour.Wi2.t3.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_t3_Ns = "AllVariables.ArchiveHour.Wi2.t3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_t3_ValueStr = "AllVariables.ArchiveHour.Wi2.t3.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_V1_Name = "AllVariables.ArchiveHour.Wi2.V1.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_V1_UnitType = "AllVariables.ArchiveHour.Wi2.V1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_V1_Value = "AllVariables.ArchiveHour.Wi2.V1.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_V1_Ns = "AllVariables.ArchiveHour.Wi2.V1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_V1_ValueStr = "AllVariables.ArchiveHour.Wi2.V1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_V2_Name = "AllVariables.ArchiveHour.Wi2.V2.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_V2_UnitType = "AllVariables.ArchiveHour.Wi2.V2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_V2_Value = "AllVariables.ArchiveHour.Wi2.V2.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_V2_Ns = "AllVariables.ArchiveHour.Wi2.V2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_V2_ValueStr = "AllVariables.ArchiveHour.Wi2.V2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_V3_Name = "AllVariables.ArchiveHour.Wi2.V3.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_V3_UnitType = "AllVariables.ArchiveHour.Wi2.V3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_V3_Value = "AllVariables.ArchiveHour.Wi2.V3.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_V3_Ns = "AllVariables.ArchiveHour.Wi2.V3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_V3_ValueStr = "AllVariables.ArchiveHour.Wi2.V3.ValueStr";
        /// <summary>
        /// DI is present for Wi2 as well, in the same place as in Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi2_DI_Name = "AllVariables.ArchiveHour.Wi2.DI.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_DI_UnitType = "AllVariables.ArchiveHour.Wi2.DI.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_DI_Value = "AllVariables.ArchiveHour.Wi2.DI.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_DI_Ns = "AllVariables.ArchiveHour.Wi2.DI.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_DI_ValueStr = "AllVariables.ArchiveHour.Wi2.DI.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_M1_Name = "AllVariables.ArchiveHour.Wi2.M1.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_M1_UnitType = "AllVariables.ArchiveHour.Wi2.M1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_M1_Value = "AllVariables.ArchiveHour.Wi2.M1.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_M1_Ns = "AllVariables.ArchiveHour.Wi2.M1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_M1_ValueStr = "AllVariables.ArchiveHour.Wi2.M1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_M2_Name = "AllVariables.ArchiveHour.Wi2.M2.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_M2_UnitType = "AllVariables.ArchiveHour.Wi2.M2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_M2_Value = "AllVariables.ArchiveHour.Wi2.M2.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_M2_Ns = "AllVariables.ArchiveHour.Wi2.M2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_M2_ValueStr = "AllVariables.ArchiveHour.Wi2.M2.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_M3_Name = "AllVariables.ArchiveHour.Wi2.M3.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_M3_UnitType = "AllVariables.ArchiveHour.Wi2.M3.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_M3_Value = "AllVariables.ArchiveHour.Wi2.M3.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_M3_Ns = "AllVariables.ArchiveHour.Wi2.M3.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_M3_ValueStr = "AllVariables.ArchiveHour.Wi2.M3.ValueStr";
        /// <summary>
        /// Only P1 and P2 exist for ArchiveHour Wi2; P2 is followed by Mg, as in Current Wi2.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi2_P1_Name = "AllVariables.ArchiveHour.Wi2.P1.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_P1_UnitType = "AllVariables.ArchiveHour.Wi2.P1.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_P1_Value = "AllVariables.ArchiveHour.Wi2.P1.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_P1_Ns = "AllVariables.ArchiveHour.Wi2.P1.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_P1_ValueStr = "AllVariables.ArchiveHour.Wi2.P1.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_P2_Name = "AllVariables.ArchiveHour.Wi2.P2.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_P2_UnitType = "AllVariables.ArchiveHour.Wi2.P2.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_P2_Value = "AllVariables.ArchiveHour.Wi2.P2.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_P2_Ns = "AllVariables.ArchiveHour.Wi2.P2.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_P2_ValueStr = "AllVariables.ArchiveHour.Wi2.P2.ValueStr";
        /// <summary>
        /// Mg directly follows P2 in place of P3, the same gap as in Current Wi2.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi2_Mg_Name = "AllVariables.ArchiveHour.Wi2.Mg.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Mg_UnitType = "AllVariables.ArchiveHour.Wi2.Mg.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Mg_Value = "AllVariables.ArchiveHour.Wi2.Mg.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Mg_Ns = "AllVariables.ArchiveHour.Wi2.Mg.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Mg_ValueStr = "AllVariables.ArchiveHour.Wi2.Mg.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_Qo_Name = "AllVariables.ArchiveHour.Wi2.Qo.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Qo_UnitType = "AllVariables.ArchiveHour.Wi2.Qo.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Qo_Value = "AllVariables.ArchiveHour.Wi2.Qo.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Qo_Ns = "AllVariables.ArchiveHour.Wi2.Qo.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Qo_ValueStr = "AllVariables.ArchiveHour.Wi2.Qo.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_Qg_Name = "AllVariables.ArchiveHour.Wi2.Qg.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Qg_UnitType = "AllVariables.ArchiveHour.Wi2.Qg.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Qg_Value = "AllVariables.ArchiveHour.Wi2.Qg.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Qg_Ns = "AllVariables.ArchiveHour.Wi2.Qg.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Qg_ValueStr = "AllVariables.ArchiveHour.Wi2.Qg.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_dt_Name = "AllVariables.ArchiveHour.Wi2.dt.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_dt_UnitType = "AllVariables.ArchiveHour.Wi2.dt.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_dt_Value = "AllVariables.ArchiveHour.Wi2.dt.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_dt_Ns = "AllVariables.ArchiveHour.Wi2.dt.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_dt_ValueStr = "AllVariables.ArchiveHour.Wi2.dt.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_tx_Name = "AllVariables.ArchiveHour.Wi2.tx.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_tx_UnitType = "AllVariables.ArchiveHour.Wi2.tx.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_tx_Value = "AllVariables.ArchiveHour.Wi2.tx.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_tx_Ns = "AllVariables.ArchiveHour.Wi2.tx.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_tx_ValueStr = "AllVariables.ArchiveHour.Wi2.tx.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_ta_Name = "AllVariables.ArchiveHour.Wi2.ta.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_ta_UnitType = "AllVariables.ArchiveHour.Wi2.ta.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_ta_Value = "AllVariables.ArchiveHour.Wi2.ta.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_ta_Ns = "AllVariables.ArchiveHour.Wi2.ta.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_ta_ValueStr = "AllVariables.ArchiveHour.Wi2.ta.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_BHP_Name = "AllVariables.ArchiveHour.Wi2.BHP.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_BHP_UnitType = "AllVariables.ArchiveHour.Wi2.BHP.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_BHP_Value = "AllVariables.ArchiveHour.Wi2.BHP.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_BHP_Ns = "AllVariables.ArchiveHour.Wi2.BHP.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_BHP_ValueStr = "AllVariables.ArchiveHour.Wi2.BHP.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_BOC_Name = "AllVariables.ArchiveHour.Wi2.BOC.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_BOC_UnitType = "AllVariables.ArchiveHour.Wi2.BOC.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_BOC_Value = "AllVariables.ArchiveHour.Wi2.BOC.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_BOC_Ns = "AllVariables.ArchiveHour.Wi2.BOC.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_BOC_ValueStr = "AllVariables.ArchiveHour.Wi2.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC, with no G groups, as in ArchiveHour Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi2_NS_Name = "AllVariables.ArchiveHour.Wi2.NS.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_NS_UnitType = "AllVariables.ArchiveHour.Wi2.NS.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_NS_Value = "AllVariables.ArchiveHour.Wi2.NS.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_NS_Ns = "AllVariables.ArchiveHour.Wi2.NS.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_NS_ValueStr = "AllVariables.ArchiveHour.Wi2.NS.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_Tnopwr_Name = "AllVariables.ArchiveHour.Wi2.Tnopwr.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Tnopwr_UnitType = "AllVariables.ArchiveHour.Wi2.Tnopwr.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Tnopwr_Value = "AllVariables.ArchiveHour.Wi2.Tnopwr.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Tnopwr_Ns = "AllVariables.ArchiveHour.Wi2.Tnopwr.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Tnopwr_ValueStr = "AllVariables.ArchiveHour.Wi2.Tnopwr.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmin_Name = "AllVariables.ArchiveHour.Wi2.Gmin.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmin_UnitType = "AllVariables.ArchiveHour.Wi2.Gmin.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmin_Value = "AllVariables.ArchiveHour.Wi2.Gmin.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmin_Ns = "AllVariables.ArchiveHour.Wi2.Gmin.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmin_ValueStr = "AllVariables.ArchiveHour.Wi2.Gmin.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmax_Name = "AllVariables.ArchiveHour.Wi2.Gmax.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmax_UnitType = "AllVariables.ArchiveHour.Wi2.Gmax.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmax_Value = "AllVariables.ArchiveHour.Wi2.Gmax.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmax_Ns = "AllVariables.ArchiveHour.Wi2.Gmax.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Gmax_ValueStr = "AllVariables.ArchiveHour.Wi2.Gmax.ValueStr";
        public const string KindAllVariables_ArchiveHour_Wi2_Tavar_Name = "AllVariables.ArchiveHour.Wi2.Tavar.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_Tavar_UnitType = "AllVariables.ArchiveHour.Wi2.Tavar.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_Tavar_Value = "AllVariables.ArchiveHour.Wi2.Tavar.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_Tavar_Ns = "AllVariables.ArchiveHour.Wi2.Tavar.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_Tavar_ValueStr = "AllVariables.ArchiveHour.Wi2.Tavar.ValueStr";
        /// <summary>
        /// The 2grad group ends the ArchiveHour group.
        /// </summary>
        public const string KindAllVariables_ArchiveHour_Wi2_2grad_Name = "AllVariables.ArchiveHour.Wi2.2grad.Name";
        public const string KindAllVariables_ArchiveHour_Wi2_2grad_UnitType = "AllVariables.ArchiveHour.Wi2.2grad.UnitType";
        public const string KindAllVariables_ArchiveHour_Wi2_2grad_Value = "AllVariables.ArchiveHour.Wi2.2grad.Value";
        public const string KindAllVariables_ArchiveHour_Wi2_2grad_Ns = "AllVariables.ArchiveHour.Wi2.2grad.Ns";
        public const string KindAllVariables_ArchiveHour_Wi2_2grad_ValueStr = "AllVariables.ArchiveHour.Wi2.2grad.ValueStr";
        /// <summary>
        /// ArchiveDaily repeats the ArchiveHour layout exactly, with only the second segment
        /// changed, so each constant here sits 265 lines after its ArchiveHour counterpart. For
        /// example, ArchiveHour Wi1 t1 Name is at 506 and its ArchiveDaily twin is at 506 + 265 =
        /// 771.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_t1_Name = "AllVariables.ArchiveDaily.Wi1.t1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_t1_UnitType = "AllVariables.ArchiveDaily.Wi1.t1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_t1_Value = "AllVariables.ArchiveDaily.Wi1.t1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_t1_Ns = "AllVariables.ArchiveDaily.Wi1.t1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_t1_ValueStr = "AllVariables.ArchiveDaily.Wi1.t1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_t2_Name = "AllVariables.ArchiveDaily.Wi1.t2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_t2_UnitType = "AllVariables.ArchiveDaily.Wi1.t2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_t2_Value = "AllVariables.ArchiveDaily.Wi1.t2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_t2_Ns = "AllVariables.ArchiveDaily.Wi1.t2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_t2_ValueStr = "AllVariables.ArchiveDaily.Wi1.t2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_t3_Name = "AllVariables.ArchiveDaily.Wi1.t3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_t3_UnitType = "AllVariables.ArchiveDaily.Wi1.t3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_t3_Value = "AllVariables.ArchiveDaily.Wi1.t3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_t3_Ns = "AllVariables.ArchiveDaily.Wi1.t3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_t3_ValueStr = "AllVariables.ArchiveDaily.Wi1.t3.ValueStr";
        /// <summary>
        /// V1 to V3 follow the t groups, then DI, as in ArchiveHour.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_V1_Name = "AllVariables.ArchiveDaily.Wi1.V1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_V1_UnitType = "AllVariables.ArchiveDaily.Wi1.V1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_V1_Value = "AllVariables.ArchiveDaily.Wi1.V1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_V1_Ns = "AllVariables.ArchiveDaily.Wi1.V1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_V1_ValueStr = "AllVariables.ArchiveDaily.Wi1.V1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_V2_Name = "AllVariables.ArchiveDaily.Wi1.V2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_V2_UnitType = "AllVariables.ArchiveDaily.Wi1.V2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_V2_Value = "AllVariables.ArchiveDaily.Wi1.V2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_V2_Ns = "AllVariables.ArchiveDaily.Wi1.V2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_V2_ValueStr = "AllVariables.ArchiveDaily.Wi1.V2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_V3_Name = "AllVariables.ArchiveDaily.Wi1.V3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_V3_UnitType = "AllVariables.ArchiveDaily.Wi1.V3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_V3_Value = "AllVariables.ArchiveDaily.Wi1.V3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_V3_Ns = "AllVariables.ArchiveDaily.Wi1.V3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_V3_ValueStr = "AllVariables.ArchiveDaily.Wi1.V3.ValueStr";
        /// <summary>
        /// DI sits between V3 and M1, as in every block from CurrentItogi on.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_DI_Name = "AllVariables.ArchiveDaily.Wi1.DI.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_DI_UnitType = "AllVariables.ArchiveDaily.Wi1.DI.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_DI_Value = "AllVariables.ArchiveDaily.Wi1.DI.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_DI_Ns = "AllVariables.ArchiveDaily.Wi1.DI.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_DI_ValueStr = "AllVariables.ArchiveDaily.Wi1.DI.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_M1_Name = "AllVariables.ArchiveDaily.Wi1.M1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_M1_UnitType = "AllVariables.ArchiveDaily.Wi1.M1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_M1_Value = "AllVariables.ArchiveDaily.Wi1.M1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_M1_Ns = "AllVariables.ArchiveDaily.Wi1.M1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_M1_ValueStr = "AllVariables.ArchiveDaily.Wi1.M1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_M2_Name = "AllVariables.ArchiveDaily.Wi1.M2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_M2_UnitType = "AllVariables.ArchiveDaily.Wi1.M2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_M2_Value = "AllVariables.ArchiveDaily.Wi1.M2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_M2_Ns = "AllVariables.ArchiveDaily.Wi1.M2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_M2_ValueStr = "AllVariables.ArchiveDaily.Wi1.M2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_M3_Name = "AllVariables.ArchiveDaily.Wi1.M3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_M3_UnitType = "AllVariables.ArchiveDaily.Wi1.M3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_M3_Value = "AllVariables.ArchiveDaily.Wi1.M3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_M3_Ns = "AllVariables.ArchiveDaily.Wi1.M3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_M3_ValueStr = "AllVariables.ArchiveDaily.Wi1.M3.ValueStr";
        /// <summary>
        /// P1, P2 and P3 are all present in ArchiveDaily Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_P1_Name = "AllVariables.ArchiveDaily.Wi1.P1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_P1_UnitType = "AllVariables.ArchiveDaily.Wi1.P1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_P1_Value = "AllVariables.ArchiveDaily.Wi1.P1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_P1_Ns = "AllVariables.ArchiveDaily.Wi1.P1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_P1_ValueStr = "AllVariables.ArchiveDaily.Wi1.P1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_P2_Name = "AllVariables.ArchiveDaily.Wi1.P2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_P2_UnitType = "AllVariables.ArchiveDaily.Wi1.P2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_P2_Value = "AllVariables.ArchiveDaily.Wi1.P2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_P2_Ns = "AllVariables.ArchiveDaily.Wi1.P2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_P2_ValueStr = "AllVariables.ArchiveDaily.Wi1.P2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_P3_Name = "AllVariables.ArchiveDaily.Wi1.P3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_P3_UnitType = "AllVariables.ArchiveDaily.Wi1.P3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_P3_Value = "AllVariables.ArchiveDaily.Wi1.P3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_P3_Ns = "AllVariables.ArchiveDaily.Wi1.P3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_P3_ValueStr = "AllVariables.ArchiveDaily.Wi1.P3.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Mg_Name = "AllVariables.ArchiveDaily.Wi1.Mg.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Mg_UnitType = "AllVariables.ArchiveDaily.Wi1.Mg.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Mg_Value = "AllVariables.ArchiveDaily.Wi1.Mg.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Mg_Ns = "AllVariables.ArchiveDaily.Wi1.Mg.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Mg_ValueStr = "AllVariables.ArchiveDaily.Wi1.Mg.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qo_Name = "AllVariables.ArchiveDaily.Wi1.Qo.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qo_UnitType = "AllVariables.ArchiveDaily.Wi1.Qo.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qo_Value = "AllVariables.ArchiveDaily.Wi1.Qo.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qo_Ns = "AllVariables.ArchiveDaily.Wi1.Qo.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qo_ValueStr = "AllVariables.ArchiveDaily.Wi1.Qo.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qg_Name = "AllVariables.ArchiveDaily.Wi1.Qg.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qg_UnitType = "AllVariables.ArchiveDaily.Wi1.Qg.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qg_Value = "AllVariables.ArchiveDaily.Wi1.Qg.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qg_Ns = "AllVariables.ArchiveDaily.Wi1.Qg.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Qg_ValueStr = "AllVariables.ArchiveDaily.Wi1.Qg.ValueStr";
        /// <summary>
        /// dt, tx and ta follow Qg here, as in ArchiveHour.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_dt_Name = "AllVariables.ArchiveDaily.Wi1.dt.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_dt_UnitType = "AllVariables.ArchiveDaily.Wi1.dt.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_dt_Value = "AllVariables.ArchiveDaily.Wi1.dt.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_dt_Ns = "AllVariables.ArchiveDaily.Wi1.dt.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_dt_ValueStr = "AllVariables.ArchiveDaily.Wi1.dt.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_tx_Name = "AllVariables.ArchiveDaily.Wi1.tx.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_tx_UnitType = "AllVariables.ArchiveDaily.Wi1.tx.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_tx_Value = "AllVariables.ArchiveDaily.Wi1.tx.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_tx_Ns = "AllVariables.ArchiveDaily.Wi1.tx.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_tx_ValueStr = "AllVariables.ArchiveDaily.Wi1.tx.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_ta_Name = "AllVariables.ArchiveDaily.Wi1.ta.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_ta_UnitType = "AllVariables.ArchiveDaily.Wi1.ta.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_ta_Value = "AllVariables.ArchiveDaily.Wi1.ta.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_ta_Ns = "AllVariables.ArchiveDaily.Wi1.ta.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_ta_ValueStr = "AllVariables.ArchiveDaily.Wi1.ta.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_BHP_Name = "AllVariables.ArchiveDaily.Wi1.BHP.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_BHP_UnitType = "AllVariables.ArchiveDaily.Wi1.BHP.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_BHP_Value = "AllVariables.ArchiveDaily.Wi1.BHP.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_BHP_Ns = "AllVariables.ArchiveDaily.Wi1.BHP.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_BHP_ValueStr = "AllVariables.ArchiveDaily.Wi1.BHP.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_BOC_Name = "AllVariables.ArchiveDaily.Wi1.BOC.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_BOC_UnitType = "AllVariables.ArchiveDaily.Wi1.BOC.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_BOC_Value = "AllVariables.ArchiveDaily.Wi1.BOC.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_BOC_Ns = "AllVariables.ArchiveDaily.Wi1.BOC.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_BOC_ValueStr = "AllVariables.ArchiveDaily.Wi1.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC directly; ArchiveDaily also declares no G1 to G3 groups.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_NS_Name = "AllVariables.ArchiveDaily.Wi1.NS.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_NS_UnitType = "AllVariables.ArchiveDaily.Wi1.NS.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_NS_Value = "AllVariables.ArchiveDaily.Wi1.NS.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_NS_Ns = "AllVariables.ArchiveDaily.Wi1.NS.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_NS_ValueStr = "AllVariables.ArchiveDaily.Wi1.NS.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tnopwr_Name = "AllVariables.ArchiveDaily.Wi1.Tnopwr.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tnopwr_UnitType = "AllVariables.ArchiveDaily.Wi1.Tnopwr.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tnopwr_Value = "AllVariables.ArchiveDaily.Wi1.Tnopwr.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tnopwr_Ns = "AllVariables.ArchiveDaily.Wi1.Tnopwr.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tnopwr_ValueStr = "AllVariables.ArchiveDaily.Wi1.Tnopwr.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmin_Name = "AllVariables.ArchiveDaily.Wi1.Gmin.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmin_UnitType = "AllVariables.ArchiveDaily.Wi1.Gmin.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmin_Value = "AllVariables.ArchiveDaily.Wi1.Gmin.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmin_Ns = "AllVariables.ArchiveDaily.Wi1.Gmin.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmin_ValueStr = "AllVariables.ArchiveDaily.Wi1.Gmin.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmax_Name = "AllVariables.ArchiveDaily.Wi1.Gmax.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmax_UnitType = "AllVariables.ArchiveDaily.Wi1.Gmax.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmax_Value = "AllVariables.ArchiveDaily.Wi1.Gmax.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmax_Ns = "AllVariables.ArchiveDaily.Wi1.Gmax.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Gmax_ValueStr = "AllVariables.ArchiveDaily.Wi1.Gmax.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tavar_Name = "AllVariables.ArchiveDaily.Wi1.Tavar.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tavar_UnitType = "AllVariables.ArchiveDaily.Wi1.Tavar.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tavar_Value = "AllVariables.ArchiveDaily.Wi1.Tavar.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tavar_Ns = "AllVariables.ArchiveDaily.Wi1.Tavar.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_Tavar_ValueStr = "AllVariables.ArchiveDaily.Wi1.Tavar.ValueStr";
        /// <summary>
        /// The 2grad group ends ArchiveDaily Wi1, at 135 constants.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi1_2grad_Name = "AllVariables.ArchiveDaily.Wi1.2grad.Name";
        public const string KindAllVariables_ArchiveDaily_Wi1_2grad_UnitType = "AllVariables.ArchiveDaily.Wi1.2grad.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi1_2grad_Value = "AllVariables.ArchiveDaily.Wi1.2grad.Value";
        public const string KindAllVariables_ArchiveDaily_Wi1_2grad_Ns = "AllVariables.ArchiveDaily.Wi1.2grad.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi1_2grad_ValueStr = "AllVariables.ArchiveDaily.Wi1.2grad.ValueStr";
        /// <summary>
        /// ArchiveDaily Wi2 mirrors ArchiveHour Wi2: 26 parameters and 130 constants, no P3.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi2_t1_Name = "AllVariables.ArchiveDaily.Wi2.t1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_t1_UnitType = "AllVariables.ArchiveDaily.Wi2.t1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_t1_Value = "AllVariables.ArchiveDaily.Wi2.t1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_t1_Ns = "AllVariables.ArchiveDaily.Wi2.t1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_t1_ValueStr = "AllVariables.ArchiveDaily.Wi2.t1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_t2_Name = "AllVariables.ArchiveDaily.Wi2.t2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_t2_UnitType = "AllVariables.ArchiveDaily.Wi2.t2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_t2_Value = "AllVariables.ArchiveDaily.Wi2.t2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_t2_Ns = "AllVariables.ArchiveDaily.Wi2.t2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_t2_ValueStr = "AllVariables.ArchiveDaily.Wi2.t2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_t3_Name = "AllVariables.ArchiveDaily.Wi2.t3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_t3_UnitType = "AllVariables.ArchiveDaily.Wi2.t3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_t3_Value = "AllVariables.ArchiveDaily.Wi2.t3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_t3_Ns = "AllVariables.ArchiveDaily.Wi2.t3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_t3_ValueStr = "AllVariables.ArchiveDaily.Wi2.t3.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_V1_Name = "AllVariables.ArchiveDaily.Wi2.V1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_V1_UnitType = "AllVariables.ArchiveDaily.Wi2.V1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_V1_Value = "AllVariables.ArchiveDaily.Wi2.V1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_V1_Ns = "AllVariables.ArchiveDaily.Wi2.V1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_V1_ValueStr = "AllVariables.ArchiveDaily.Wi2.V1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_V2_Name = "AllVariables.ArchiveDaily.Wi2.V2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_V2_UnitType = "AllVariables.ArchiveDaily.Wi2.V2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_V2_Value = "AllVariables.ArchiveDaily.Wi2.V2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_V2_Ns = "AllVariables.ArchiveDaily.Wi2.V2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_V2_ValueStr = "AllVariables.ArchiveDaily.Wi2.V2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_V3_Name = "AllVariables.ArchiveDaily.Wi2.V3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_V3_UnitType = "AllVariables.ArchiveDaily.Wi2.V3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_V3_Value = "AllVariables.ArchiveDaily.Wi2.V3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_V3_Ns = "AllVariables.ArchiveDaily.Wi2.V3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_V3_ValueStr = "AllVariables.ArchiveDaily.Wi2.V3.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_DI_Name = "AllVariables.ArchiveDaily.Wi2.DI.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_DI_UnitType = "AllVariables.ArchiveDaily.Wi2.DI.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_DI_Value = "AllVariables.ArchiveDaily.Wi2.DI.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_DI_Ns = "AllVariables.ArchiveDaily.Wi2.DI.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_DI_ValueStr = "AllVariables.ArchiveDaily.Wi2.DI.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_M1_Name = "AllVariables.ArchiveDaily.Wi2.M1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_M1_UnitType = "AllVariables.ArchiveDaily.Wi2.M1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_M1_Value = "AllVariables.ArchiveDaily.Wi2.M1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_M1_Ns = "AllVariables.ArchiveDaily.Wi2.M1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_M1_ValueStr = "AllVariables.ArchiveDaily.Wi2.M1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_M2_Name = "AllVariables.ArchiveDaily.Wi2.M2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_M2_UnitType = "AllVariables.ArchiveDaily.Wi2.M2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_M2_Value = "AllVariables.ArchiveDaily.Wi2.M2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_M2_Ns = "AllVariables.ArchiveDaily.Wi2.M2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_M2_ValueStr = "AllVariables.ArchiveDaily.Wi2.M2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_M3_Name = "AllVariables.ArchiveDaily.Wi2.M3.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_M3_UnitType = "AllVariables.ArchiveDaily.Wi2.M3.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_M3_Value = "AllVariables.ArchiveDaily.Wi2.M3.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_M3_Ns = "AllVariables.ArchiveDaily.Wi2.M3.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_M3_ValueStr = "AllVariables.ArchiveDaily.Wi2.M3.ValueStr";
        /// <summary>
        /// Only P1 and P2 for ArchiveDaily Wi2; Mg comes next.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi2_P1_Name = "AllVariables.ArchiveDaily.Wi2.P1.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_P1_UnitType = "AllVariables.ArchiveDaily.Wi2.P1.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_P1_Value = "AllVariables.ArchiveDaily.Wi2.P1.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_P1_Ns = "AllVariables.ArchiveDaily.Wi2.P1.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_P1_ValueStr = "AllVariables.ArchiveDaily.Wi2.P1.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_P2_Name = "AllVariables.ArchiveDaily.Wi2.P2.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_P2_UnitType = "AllVariables.ArchiveDaily.Wi2.P2.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_P2_Value = "AllVariables.ArchiveDaily.Wi2.P2.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_P2_Ns = "AllVariables.ArchiveDaily.Wi2.P2.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_P2_ValueStr = "AllVariables.ArchiveDaily.Wi2.P2.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Mg_Name = "AllVariables.ArchiveDaily.Wi2.Mg.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Mg_UnitType = "AllVariables.ArchiveDaily.Wi2.Mg.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Mg_Value = "AllVariables.ArchiveDaily.Wi2.Mg.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Mg_Ns = "AllVariables.ArchiveDaily.Wi2.Mg.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Mg_ValueStr = "AllVariables.ArchiveDaily.Wi2.Mg.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qo_Name = "AllVariables.ArchiveDaily.Wi2.Qo.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qo_UnitType = "AllVariables.ArchiveDaily.Wi2.Qo.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qo_Value = "AllVariables.ArchiveDaily.Wi2.Qo.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qo_Ns = "AllVariables.ArchiveDaily.Wi2.Qo.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qo_ValueStr = "AllVariables.ArchiveDaily.Wi2.Qo.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qg_Name = "AllVariables.ArchiveDaily.Wi2.Qg.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qg_UnitType = "AllVariables.ArchiveDaily.Wi2.Qg.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qg_Value = "AllVariables.ArchiveDaily.Wi2.Qg.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qg_Ns = "AllVariables.ArchiveDaily.Wi2.Qg.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Qg_ValueStr = "AllVariables.ArchiveDaily.Wi2.Qg.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_dt_Name = "AllVariables.ArchiveDaily.Wi2.dt.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_dt_UnitType = "AllVariables.ArchiveDaily.Wi2.dt.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_dt_Value = "AllVariables.ArchiveDaily.Wi2.dt.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_dt_Ns = "AllVariables.ArchiveDaily.Wi2.dt.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_dt_ValueStr = "AllVariables.ArchiveDaily.Wi2.dt.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_tx_Name = "AllVariables.ArchiveDaily.Wi2.tx.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_tx_UnitType = "AllVariables.ArchiveDaily.Wi2.tx.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_tx_Value = "AllVariables.ArchiveDaily.Wi2.tx.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_tx_Ns = "AllVariables.ArchiveDaily.Wi2.tx.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_tx_ValueStr = "AllVariables.ArchiveDaily.Wi2.tx.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_ta_Name = "AllVariables.ArchiveDaily.Wi2.ta.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_ta_UnitType = "AllVariables.ArchiveDaily.Wi2.ta.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_ta_Value = "AllVariables.ArchiveDaily.Wi2.ta.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_ta_Ns = "AllVariables.ArchiveDaily.Wi2.ta.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_ta_ValueStr = "AllVariables.ArchiveDaily.Wi2.ta.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_BHP_Name = "AllVariables.ArchiveDaily.Wi2.BHP.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_BHP_UnitType = "AllVariables.ArchiveDaily.Wi2.BHP.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_BHP_Value = "AllVariables.ArchiveDaily.Wi2.BHP.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_BHP_Ns = "AllVariables.ArchiveDaily.Wi2.BHP.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_BHP_ValueStr = "AllVariables.ArchiveDaily.Wi2.BHP.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_BOC_Name = "AllVariables.ArchiveDaily.Wi2.BOC.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_BOC_UnitType = "AllVariables.ArchiveDaily.Wi2.BOC.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_BOC_Value = "AllVariables.ArchiveDaily.Wi2.BOC.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_BOC_Ns = "AllVariables.ArchiveDaily.Wi2.BOC.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_BOC_ValueStr = "AllVariables.ArchiveDaily.Wi2.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC with no G groups.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi2_NS_Name = "AllVariables.ArchiveDaily.Wi2.NS.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_NS_UnitType = "AllVariables.ArchiveDaily.Wi2.NS.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_NS_Value = "AllVariables.ArchiveDaily.Wi2.NS.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_NS_Ns = "AllVariables.ArchiveDaily.Wi2.NS.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_NS_ValueStr = "AllVariables.ArchiveDaily.Wi2.NS.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tnopwr_Name = "AllVariables.ArchiveDaily.Wi2.Tnopwr.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tnopwr_UnitType = "AllVariables.ArchiveDaily.Wi2.Tnopwr.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tnopwr_Value = "AllVariables.ArchiveDaily.Wi2.Tnopwr.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tnopwr_Ns = "AllVariables.ArchiveDaily.Wi2.Tnopwr.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tnopwr_ValueStr = "AllVariables.ArchiveDaily.Wi2.Tnopwr.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmin_Name = "AllVariables.ArchiveDaily.Wi2.Gmin.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmin_UnitType = "AllVariables.ArchiveDaily.Wi2.Gmin.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmin_Value = "AllVariables.ArchiveDaily.Wi2.Gmin.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmin_Ns = "AllVariables.ArchiveDaily.Wi2.Gmin.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmin_ValueStr = "AllVariables.ArchiveDaily.Wi2.Gmin.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmax_Name = "AllVariables.ArchiveDaily.Wi2.Gmax.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmax_UnitType = "AllVariables.ArchiveDaily.Wi2.Gmax.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmax_Value = "AllVariables.ArchiveDaily.Wi2.Gmax.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmax_Ns = "AllVariables.ArchiveDaily.Wi2.Gmax.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Gmax_ValueStr = "AllVariables.ArchiveDaily.Wi2.Gmax.ValueStr";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tavar_Name = "AllVariables.ArchiveDaily.Wi2.Tavar.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tavar_UnitType = "AllVariables.ArchiveDaily.Wi2.Tavar.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tavar_Value = "AllVariables.ArchiveDaily.Wi2.Tavar.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tavar_Ns = "AllVariables.ArchiveDaily.Wi2.Tavar.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_Tavar_ValueStr = "AllVariables.ArchiveDaily.Wi2.Tavar.ValueStr";
        /// <summary>
        /// This 2grad group closes ArchiveDaily; the next line starts ArchiveMonth.
        /// </summary>
        public const string KindAllVariables_ArchiveDaily_Wi2_2grad_Name = "AllVariables.ArchiveDaily.Wi2.2grad.Name";
        public const string KindAllVariables_ArchiveDaily_Wi2_2grad_UnitType = "AllVariables.ArchiveDaily.Wi2.2grad.UnitType";
        public const string KindAllVariables_ArchiveDaily_Wi2_2grad_Value = "AllVariables.ArchiveDaily.Wi2.2grad.Value";
        public const string KindAllVariables_ArchiveDaily_Wi2_2grad_Ns = "AllVariables.ArchiveDaily.Wi2.2grad.Ns";
        public const string KindAllVariables_ArchiveDaily_Wi2_2grad_ValueStr = "AllVariables.ArchiveDaily.Wi2.2grad.ValueStr";
        /// <summary>
        /// ArchiveMonth again follows the ArchiveHour layout, 265 constants after ArchiveDaily and
        /// 530 after ArchiveHour. As a worked lookup, the ArchiveMonth Wi1 Value key for t1 sits
        /// two entries below this Name key, at 1038.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi1_t1_Name = "AllVariables.ArchiveMonth.Wi1.t1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_t1_UnitType = "AllVariables.ArchiveMonth.Wi1.t1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_t1_Value = "AllVariables.ArchiveMonth.Wi1.t1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_t1_Ns = "AllVariables.ArchiveMonth.Wi1.t1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_t1_ValueStr = "AllVariables.ArchiveMonth.Wi1.t1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_t2_Name = "AllVariables.ArchiveMonth.Wi1.t2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_t2_UnitType = "AllVariables.ArchiveMonth.Wi1.t2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_t2_Value = "AllVariables.ArchiveMonth.Wi1.t2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_t2_Ns = "AllVariables.ArchiveMonth.Wi1.t2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_t2_ValueStr = "AllVariables.ArchiveMonth.Wi1.t2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_t3_Name = "AllVariables.ArchiveMonth.Wi1.t3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_t3_UnitType = "AllVariables.ArchiveMonth.Wi1.t3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_t3_Value = "AllVariables.ArchiveMonth.Wi1.t3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_t3_Ns = "AllVariables.ArchiveMonth.Wi1.t3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_t3_ValueStr = "AllVariables.ArchiveMonth.Wi1.t3.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_V1_Name = "AllVariables.ArchiveMonth.Wi1.V1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_V1_UnitType = "AllVariables.ArchiveMonth.Wi1.V1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_V1_Value = "AllVariables.ArchiveMonth.Wi1.V1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_V1_Ns = "AllVariables.ArchiveMonth.Wi1.V1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_V1_ValueStr = "AllVariables.ArchiveMonth.Wi1.V1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_V2_Name = "AllVariables.ArchiveMonth.Wi1.V2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_V2_UnitType = "AllVariables.ArchiveMonth.Wi1.V2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_V2_Value = "AllVariables.ArchiveMonth.Wi1.V2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_V2_Ns = "AllVariables.ArchiveMonth.Wi1.V2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_V2_ValueStr = "AllVariables.ArchiveMonth.Wi1.V2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_V3_Name = "AllVariables.ArchiveMonth.Wi1.V3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_V3_UnitType = "AllVariables.ArchiveMonth.Wi1.V3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_V3_Value = "AllVariables.ArchiveMonth.Wi1.V3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_V3_Ns = "AllVariables.ArchiveMonth.Wi1.V3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_V3_ValueStr = "AllVariables.ArchiveMonth.Wi1.V3.ValueStr";
        /// <summary>
        /// DI in ArchiveMonth Wi1 sits between V3 and M1.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi1_DI_Name = "AllVariables.ArchiveMonth.Wi1.DI.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_DI_UnitType = "AllVariables.ArchiveMonth.Wi1.DI.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_DI_Value = "AllVariables.ArchiveMonth.Wi1.DI.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_DI_Ns = "AllVariables.ArchiveMonth.Wi1.DI.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_DI_ValueStr = "AllVariables.ArchiveMonth.Wi1.DI.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_M1_Name = "AllVariables.ArchiveMonth.Wi1.M1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_M1_UnitType = "AllVariables.ArchiveMonth.Wi1.M1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_M1_Value = "AllVariables.ArchiveMonth.Wi1.M1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_M1_Ns = "AllVariables.ArchiveMonth.Wi1.M1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_M1_ValueStr = "AllVariables.ArchiveMonth.Wi1.M1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_M2_Name = "AllVariables.ArchiveMonth.Wi1.M2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_M2_UnitType = "AllVariables.ArchiveMonth.Wi1.M2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_M2_Value = "AllVariables.ArchiveMonth.Wi1.M2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_M2_Ns = "AllVariables.ArchiveMonth.Wi1.M2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_M2_ValueStr = "AllVariables.ArchiveMonth.Wi1.M2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_M3_Name = "AllVariables.ArchiveMonth.Wi1.M3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_M3_UnitType = "AllVariables.ArchiveMonth.Wi1.M3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_M3_Value = "AllVariables.ArchiveMonth.Wi1.M3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_M3_Ns = "AllVariables.ArchiveMonth.Wi1.M3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_M3_ValueStr = "AllVariables.ArchiveMonth.Wi1.M3.ValueStr";
        /// <summary>
        /// P1, P2 and P3 are present for ArchiveMonth Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi1_P1_Name = "AllVariables.ArchiveMonth.Wi1.P1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_P1_UnitType = "AllVariables.ArchiveMonth.Wi1.P1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_P1_Value = "AllVariables.ArchiveMonth.Wi1.P1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_P1_Ns = "AllVariables.ArchiveMonth.Wi1.P1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_P1_ValueStr = "AllVariables.ArchiveMonth.Wi1.P1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_P2_Name = "AllVariables.ArchiveMonth.Wi1.P2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_P2_UnitType = "AllVariables.ArchiveMonth.Wi1.P2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_P2_Value = "AllVariables.ArchiveMonth.Wi1.P2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_P2_Ns = "AllVariables.ArchiveMonth.Wi1.P2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_P2_ValueStr = "AllVariables.ArchiveMonth.Wi1.P2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_P3_Name = "AllVariables.ArchiveMonth.Wi1.P3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_P3_UnitType = "AllVariables.ArchiveMonth.Wi1.P3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_P3_Value = "AllVariables.ArchiveMonth.Wi1.P3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_P3_Ns = "AllVariables.ArchiveMonth.Wi1.P3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_P3_ValueStr = "AllVariables.ArchiveMonth.Wi1.P3.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Mg_Name = "AllVariables.ArchiveMonth.Wi1.Mg.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Mg_UnitType = "AllVariables.ArchiveMonth.Wi1.Mg.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Mg_Value = "AllVariables.ArchiveMonth.Wi1.Mg.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Mg_Ns = "AllVariables.ArchiveMonth.Wi1.Mg.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Mg_ValueStr = "AllVariables.ArchiveMonth.Wi1.Mg.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qo_Name = "AllVariables.ArchiveMonth.Wi1.Qo.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qo_UnitType = "AllVariables.ArchiveMonth.Wi1.Qo.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qo_Value = "AllVariables.ArchiveMonth.Wi1.Qo.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qo_Ns = "AllVariables.ArchiveMonth.Wi1.Qo.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qo_ValueStr = "AllVariables.ArchiveMonth.Wi1.Qo.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qg_Name = "AllVariables.ArchiveMonth.Wi1.Qg.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qg_UnitType = "AllVariables.ArchiveMonth.Wi1.Qg.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qg_Value = "AllVariables.ArchiveMonth.Wi1.Qg.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qg_Ns = "AllVariables.ArchiveMonth.Wi1.Qg.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Qg_ValueStr = "AllVariables.ArchiveMonth.Wi1.Qg.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_dt_Name = "AllVariables.ArchiveMonth.Wi1.dt.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_dt_UnitType = "AllVariables.ArchiveMonth.Wi1.dt.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_dt_Value = "AllVariables.ArchiveMonth.Wi1.dt.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_dt_Ns = "AllVariables.ArchiveMonth.Wi1.dt.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_dt_ValueStr = "AllVariables.ArchiveMonth.Wi1.dt.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_tx_Name = "AllVariables.ArchiveMonth.Wi1.tx.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_tx_UnitType = "AllVariables.ArchiveMonth.Wi1.tx.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_tx_Value = "AllVariables.ArchiveMonth.Wi1.tx.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_tx_Ns = "AllVariables.ArchiveMonth.Wi1.tx.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_tx_ValueStr = "AllVariables.ArchiveMonth.Wi1.tx.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_ta_Name = "AllVariables.ArchiveMonth.Wi1.ta.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_ta_UnitType = "AllVariables.ArchiveMonth.Wi1.ta.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_ta_Value = "AllVariables.ArchiveMonth.Wi1.ta.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_ta_Ns = "AllVariables.ArchiveMonth.Wi1.ta.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_ta_ValueStr = "AllVariables.ArchiveMonth.Wi1.ta.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_BHP_Name = "AllVariables.ArchiveMonth.Wi1.BHP.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_BHP_UnitType = "AllVariables.ArchiveMonth.Wi1.BHP.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_BHP_Value = "AllVariables.ArchiveMonth.Wi1.BHP.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_BHP_Ns = "AllVariables.ArchiveMonth.Wi1.BHP.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_BHP_ValueStr = "AllVariables.ArchiveMonth.Wi1.BHP.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_BOC_Name = "AllVariables.ArchiveMonth.Wi1.BOC.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_BOC_UnitType = "AllVariables.ArchiveMonth.Wi1.BOC.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_BOC_Value = "AllVariables.ArchiveMonth.Wi1.BOC.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_BOC_Ns = "AllVariables.ArchiveMonth.Wi1.BOC.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_BOC_ValueStr = "AllVariables.ArchiveMonth.Wi1.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC directly; no G groups here either.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi1_NS_Name = "AllVariables.ArchiveMonth.Wi1.NS.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_NS_UnitType = "AllVariables.ArchiveMonth.Wi1.NS.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_NS_Value = "AllVariables.ArchiveMonth.Wi1.NS.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_NS_Ns = "AllVariables.ArchiveMonth.Wi1.NS.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_NS_ValueStr = "AllVariables.ArchiveMonth.Wi1.NS.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tnopwr_Name = "AllVariables.ArchiveMonth.Wi1.Tnopwr.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tnopwr_UnitType = "AllVariables.ArchiveMonth.Wi1.Tnopwr.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tnopwr_Value = "AllVariables.ArchiveMonth.Wi1.Tnopwr.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tnopwr_Ns = "AllVariables.ArchiveMonth.Wi1.Tnopwr.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tnopwr_ValueStr = "AllVariables.ArchiveMonth.Wi1.Tnopwr.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmin_Name = "AllVariables.ArchiveMonth.Wi1.Gmin.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmin_UnitType = "AllVariables.ArchiveMonth.Wi1.Gmin.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmin_Value = "AllVariables.ArchiveMonth.Wi1.Gmin.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmin_Ns = "AllVariables.ArchiveMonth.Wi1.Gmin.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmin_ValueStr = "AllVariables.ArchiveMonth.Wi1.Gmin.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmax_Name = "AllVariables.ArchiveMonth.Wi1.Gmax.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmax_UnitType = "AllVariables.ArchiveMonth.Wi1.Gmax.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmax_Value = "AllVariables.ArchiveMonth.Wi1.Gmax.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmax_Ns = "AllVariables.ArchiveMonth.Wi1.Gmax.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Gmax_ValueStr = "AllVariables.ArchiveMonth.Wi1.Gmax.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tavar_Name = "AllVariables.ArchiveMonth.Wi1.Tavar.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tavar_UnitType = "AllVariables.ArchiveMonth.Wi1.Tavar.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tavar_Value = "AllVariables.ArchiveMonth.Wi1.Tavar.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tavar_Ns = "AllVariables.ArchiveMonth.Wi1.Tavar.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_Tavar_ValueStr = "AllVariables.ArchiveMonth.Wi1.Tavar.ValueStr";
        /// <summary>
        /// The 2grad group ends ArchiveMonth Wi1.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi1_2grad_Name = "AllVariables.ArchiveMonth.Wi1.2grad.Name";
        public const string KindAllVariables_ArchiveMonth_Wi1_2grad_UnitType = "AllVariables.ArchiveMonth.Wi1.2grad.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi1_2grad_Value = "AllVariables.ArchiveMonth.Wi1.2grad.Value";
        public const string KindAllVariables_ArchiveMonth_Wi1_2grad_Ns = "AllVariables.ArchiveMonth.Wi1.2grad.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi1_2grad_ValueStr = "AllVariables.ArchiveMonth.Wi1.2grad.ValueStr";
        /// <summary>
        /// ArchiveMonth Wi2: 26 parameters and 130 constants with no P3, as in the other Wi2
        /// archive blocks.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi2_t1_Name = "AllVariables.ArchiveMonth.Wi2.t1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_t1_UnitType = "AllVariables.ArchiveMonth.Wi2.t1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_t1_Value = "AllVariables.ArchiveMonth.Wi2.t1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_t1_Ns = "AllVariables.ArchiveMonth.Wi2.t1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_t1_ValueStr = "AllVariables.ArchiveMonth.Wi2.t1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_t2_Name = "AllVariables.ArchiveMonth.Wi2.t2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_t2_UnitType = "AllVariables.ArchiveMonth.Wi2.t2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_t2_Value = "AllVariables.ArchiveMonth.Wi2.t2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_t2_Ns = "AllVariables.ArchiveMonth.Wi2.t2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_t2_ValueStr = "AllVariables.ArchiveMonth.Wi2.t2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_t3_Name = "AllVariables.ArchiveMonth.Wi2.t3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_t3_UnitType = "AllVariables.ArchiveMonth.Wi2.t3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_t3_Value = "AllVariables.ArchiveMonth.Wi2.t3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_t3_Ns = "AllVariables.ArchiveMonth.Wi2.t3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_t3_ValueStr = "AllVariables.ArchiveMonth.Wi2.t3.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_V1_Name = "AllVariables.ArchiveMonth.Wi2.V1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_V1_UnitType = "AllVariables.ArchiveMonth.Wi2.V1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_V1_Value = "AllVariables.ArchiveMonth.Wi2.V1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_V1_Ns = "AllVariables.ArchiveMonth.Wi2.V1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_V1_ValueStr = "AllVariables.ArchiveMonth.Wi2.V1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_V2_Name = "AllVariables.ArchiveMonth.Wi2.V2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_V2_UnitType = "AllVariables.ArchiveMonth.Wi2.V2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_V2_Value = "AllVariables.ArchiveMonth.Wi2.V2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_V2_Ns = "AllVariables.ArchiveMonth.Wi2.V2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_V2_ValueStr = "AllVariables.ArchiveMonth.Wi2.V2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_V3_Name = "AllVariables.ArchiveMonth.Wi2.V3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_V3_UnitType = "AllVariables.ArchiveMonth.Wi2.V3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_V3_Value = "AllVariables.ArchiveMonth.Wi2.V3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_V3_Ns = "AllVariables.ArchiveMonth.Wi2.V3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_V3_ValueStr = "AllVariables.ArchiveMonth.Wi2.V3.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_DI_Name = "AllVariables.ArchiveMonth.Wi2.DI.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_DI_UnitType = "AllVariables.ArchiveMonth.Wi2.DI.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_DI_Value = "AllVariables.ArchiveMonth.Wi2.DI.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_DI_Ns = "AllVariables.ArchiveMonth.Wi2.DI.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_DI_ValueStr = "AllVariables.ArchiveMonth.Wi2.DI.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_M1_Name = "AllVariables.ArchiveMonth.Wi2.M1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_M1_UnitType = "AllVariables.ArchiveMonth.Wi2.M1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_M1_Value = "AllVariables.ArchiveMonth.Wi2.M1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_M1_Ns = "AllVariables.ArchiveMonth.Wi2.M1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_M1_ValueStr = "AllVariables.ArchiveMonth.Wi2.M1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_M2_Name = "AllVariables.ArchiveMonth.Wi2.M2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_M2_UnitType = "AllVariables.ArchiveMonth.Wi2.M2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_M2_Value = "AllVariables.ArchiveMonth.Wi2.M2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_M2_Ns = "AllVariables.ArchiveMonth.Wi2.M2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_M2_ValueStr = "AllVariables.ArchiveMonth.Wi2.M2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_M3_Name = "AllVariables.ArchiveMonth.Wi2.M3.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_M3_UnitType = "AllVariables.ArchiveMonth.Wi2.M3.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_M3_Value = "AllVariables.ArchiveMonth.Wi2.M3.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_M3_Ns = "AllVariables.ArchiveMonth.Wi2.M3.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_M3_ValueStr = "AllVariables.ArchiveMonth.Wi2.M3.ValueStr";
        /// <summary>
        /// Only P1 and P2 for ArchiveMonth Wi2.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi2_P1_Name = "AllVariables.ArchiveMonth.Wi2.P1.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_P1_UnitType = "AllVariables.ArchiveMonth.Wi2.P1.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_P1_Value = "AllVariables.ArchiveMonth.Wi2.P1.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_P1_Ns = "AllVariables.ArchiveMonth.Wi2.P1.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_P1_ValueStr = "AllVariables.ArchiveMonth.Wi2.P1.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_P2_Name = "AllVariables.ArchiveMonth.Wi2.P2.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_P2_UnitType = "AllVariables.ArchiveMonth.Wi2.P2.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_P2_Value = "AllVariables.ArchiveMonth.Wi2.P2.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_P2_Ns = "AllVariables.ArchiveMonth.Wi2.P2.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_P2_ValueStr = "AllVariables.ArchiveMonth.Wi2.P2.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_Mg_Name = "AllVariables.ArchiveMonth.Wi2.Mg.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Mg_UnitType = "AllVariables.ArchiveMonth.Wi2.Mg.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Mg_Value = "AllVariables.ArchiveMonth.Wi2.Mg.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Mg_Ns = "AllVariables.ArchiveMonth.Wi2.Mg.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Mg_ValueStr = "AllVariables.ArchiveMonth.Wi2.Mg.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qo_Name = "AllVariables.ArchiveMonth.Wi2.Qo.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qo_UnitType = "AllVariables.ArchiveMonth.Wi2.Qo.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qo_Value = "AllVariables.ArchiveMonth.Wi2.Qo.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qo_Ns = "AllVariables.ArchiveMonth.Wi2.Qo.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qo_ValueStr = "AllVariables.ArchiveMonth.Wi2.Qo.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qg_Name = "AllVariables.ArchiveMonth.Wi2.Qg.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qg_UnitType = "AllVariables.ArchiveMonth.Wi2.Qg.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qg_Value = "AllVariables.ArchiveMonth.Wi2.Qg.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qg_Ns = "AllVariables.ArchiveMonth.Wi2.Qg.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Qg_ValueStr = "AllVariables.ArchiveMonth.Wi2.Qg.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_dt_Name = "AllVariables.ArchiveMonth.Wi2.dt.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_dt_UnitType = "AllVariables.ArchiveMonth.Wi2.dt.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_dt_Value = "AllVariables.ArchiveMonth.Wi2.dt.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_dt_Ns = "AllVariables.ArchiveMonth.Wi2.dt.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_dt_ValueStr = "AllVariables.ArchiveMonth.Wi2.dt.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_tx_Name = "AllVariables.ArchiveMonth.Wi2.tx.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_tx_UnitType = "AllVariables.ArchiveMonth.Wi2.tx.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_tx_Value = "AllVariables.ArchiveMonth.Wi2.tx.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_tx_Ns = "AllVariables.ArchiveMonth.Wi2.tx.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_tx_ValueStr = "AllVariables.ArchiveMonth.Wi2.tx.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_ta_Name = "AllVariables.ArchiveMonth.Wi2.ta.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_ta_UnitType = "AllVariables.ArchiveMonth.Wi2.ta.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_ta_Value = "AllVariables.ArchiveMonth.Wi2.ta.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_ta_Ns = "AllVariables.ArchiveMonth.Wi2.ta.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_ta_ValueStr = "AllVariables.ArchiveMonth.Wi2.ta.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_BHP_Name = "AllVariables.ArchiveMonth.Wi2.BHP.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_BHP_UnitType = "AllVariables.ArchiveMonth.Wi2.BHP.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_BHP_Value = "AllVariables.ArchiveMonth.Wi2.BHP.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_BHP_Ns = "AllVariables.ArchiveMonth.Wi2.BHP.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_BHP_ValueStr = "AllVariables.ArchiveMonth.Wi2.BHP.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_BOC_Name = "AllVariables.ArchiveMonth.Wi2.BOC.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_BOC_UnitType = "AllVariables.ArchiveMonth.Wi2.BOC.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_BOC_Value = "AllVariables.ArchiveMonth.Wi2.BOC.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_BOC_Ns = "AllVariables.ArchiveMonth.Wi2.BOC.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_BOC_ValueStr = "AllVariables.ArchiveMonth.Wi2.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC in ArchiveMonth Wi2.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi2_NS_Name = "AllVariables.ArchiveMonth.Wi2.NS.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_NS_UnitType = "AllVariables.ArchiveMonth.Wi2.NS.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_NS_Value = "AllVariables.ArchiveMonth.Wi2.NS.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_NS_Ns = "AllVariables.ArchiveMonth.Wi2.NS.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_NS_ValueStr = "AllVariables.ArchiveMonth.Wi2.NS.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tnopwr_Name = "AllVariables.ArchiveMonth.Wi2.Tnopwr.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tnopwr_UnitType = "AllVariables.ArchiveMonth.Wi2.Tnopwr.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tnopwr_Value = "AllVariables.ArchiveMonth.Wi2.Tnopwr.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tnopwr_Ns = "AllVariables.ArchiveMonth.Wi2.Tnopwr.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tnopwr_ValueStr = "AllVariables.ArchiveMonth.Wi2.Tnopwr.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmin_Name = "AllVariables.ArchiveMonth.Wi2.Gmin.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmin_UnitType = "AllVariables.ArchiveMonth.Wi2.Gmin.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmin_Value = "AllVariables.ArchiveMonth.Wi2.Gmin.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmin_Ns = "AllVariables.ArchiveMonth.Wi2.Gmin.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmin_ValueStr = "AllVariables.ArchiveMonth.Wi2.Gmin.ValueStr";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmax_Name = "AllVariables.ArchiveMonth.Wi2.Gmax.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmax_UnitType = "AllVariables.ArchiveMonth.Wi2.Gmax.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmax_Value = "AllVariables.ArchiveMonth.Wi2.Gmax.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmax_Ns = "AllVariables.ArchiveMonth.Wi2.Gmax.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Gmax_ValueStr = "AllVariables.ArchiveMonth.Wi2.Gmax.ValueStr";
        /// <summary>
        /// The ArchiveMonth Wi2 Tavar Value key follows the rule:
        /// "AllVariables.ArchiveMonth.Wi2.Tavar.Value" becomes
        /// KindAllVariables_ArchiveMonth_Wi2_Tavar_Value two lines below.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi2_Tavar_Name = "AllVariables.ArchiveMonth.Wi2.Tavar.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tavar_UnitType = "AllVariables.ArchiveMonth.Wi2.Tavar.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tavar_Value = "AllVariables.ArchiveMonth.Wi2.Tavar.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tavar_Ns = "AllVariables.ArchiveMonth.Wi2.Tavar.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_Tavar_ValueStr = "AllVariables.ArchiveMonth.Wi2.Tavar.ValueStr";
        /// <summary>
        /// This 2grad group closes ArchiveMonth.
        /// </summary>
        public const string KindAllVariables_ArchiveMonth_Wi2_2grad_Name = "AllVariables.ArchiveMonth.Wi2.2grad.Name";
        public const string KindAllVariables_ArchiveMonth_Wi2_2grad_UnitType = "AllVariables.ArchiveMonth.Wi2.2grad.UnitType";
        public const string KindAllVariables_ArchiveMonth_Wi2_2grad_Value = "AllVariables.ArchiveMonth.Wi2.2grad.Value";
        public const string KindAllVariables_ArchiveMonth_Wi2_2grad_Ns = "AllVariables.ArchiveMonth.Wi2.2grad.Ns";
        public const string KindAllVariables_ArchiveMonth_Wi2_2grad_ValueStr = "AllVariables.ArchiveMonth.Wi2.2grad.ValueStr";
        /// <summary>
        /// Itogi uses the same parameter lists as the three Archive groups and not those of
        /// CurrentItogi: it has t1 to t3, P groups, dt, tx and ta, adds DI, and has no G1 to G3. It
        /// starts 265 lines after ArchiveMonth, and its Wi1 block again holds 135 constants.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi1_t1_Name = "AllVariables.Itogi.Wi1.t1.Name";
        public const string KindAllVariables_Itogi_Wi1_t1_UnitType = "AllVariables.Itogi.Wi1.t1.UnitType";
        public const string KindAllVariables_Itogi_Wi1_t1_Value = "AllVariables.Itogi.Wi1.t1.Value";
        public const string KindAllVariables_Itogi_Wi1_t1_Ns = "AllVariables.Itogi.Wi1.t1.Ns";
        public const string KindAllVariables_Itogi_Wi1_t1_ValueStr = "AllVariables.Itogi.Wi1.t1.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_t2_Name = "AllVariables.Itogi.Wi1.t2.Name";
        public const string KindAllVariables_Itogi_Wi1_t2_UnitType = "AllVariables.Itogi.Wi1.t2.UnitType";
        public const string KindAllVariables_Itogi_Wi1_t2_Value = "AllVariables.Itogi.Wi1.t2.Value";
        public const string KindAllVariables_Itogi_Wi1_t2_Ns = "AllVariables.Itogi.Wi1.t2.Ns";
        public const string KindAllVariables_Itogi_Wi1_t2_ValueStr = "AllVariables.Itogi.Wi1.t2.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_t3_Name = "AllVariables.Itogi.Wi1.t3.Name";
        public const string KindAllVariables_Itogi_Wi1_t3_UnitType = "AllVariables.Itogi.Wi1.t3.UnitType";
        public const string KindAllVariables_Itogi_Wi1_t3_Value = "AllVariables.Itogi.Wi1.t3.Value";
        public const string KindAllVariables_Itogi_Wi1_t3_Ns = "AllVariables.Itogi.Wi1.t3.Ns";
        public const string KindAllVariables_Itogi_Wi1_t3_ValueStr = "AllVariables.Itogi.Wi1.t3.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_V1_Name = "AllVariables.Itogi.Wi1.V1.Name";
        public const string KindAllVariables_Itogi_Wi1_V1_UnitType = "AllVariables.Itogi.Wi1.V1.UnitType";
        public const string KindAllVariables_Itogi_Wi1_V1_Value = "AllVariables.Itogi.Wi1.V1.Value";
        public const string KindAllVariables_Itogi_Wi1_V1_Ns = "AllVariables.Itogi.Wi1.V1.Ns";
        public const string KindAllVariables_Itogi_Wi1_V1_ValueStr = "AllVariables.Itogi.Wi1.V1.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_V2_Name = "AllVariables.Itogi.Wi1.V2.Name";
        public const string KindAllVariables_Itogi_Wi1_V2_UnitType = "AllVariables.Itogi.Wi1.V2.UnitType";
        public const string KindAllVariables_Itogi_Wi1_V2_Value = "AllVariables.Itogi.Wi1.V2.Value";
        public const string KindAllVariables_Itogi_Wi1_V2_Ns = "AllVariables.Itogi.Wi1.V2.Ns";
        public const string KindAllVariables_Itogi_Wi1_V2_ValueStr = "AllVariables.Itogi.Wi1.V2.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_V3_Name = "AllVariables.Itogi.Wi1.V3.Name";
        public const string KindAllVariables_Itogi_Wi1_V3_UnitType = "AllVariables.Itogi.Wi1.V3.UnitType";
        public const string KindAllVariables_Itogi_Wi1_V3_Value = "AllVariables.Itogi.Wi1.V3.Value";
        public const string KindAllVariables_Itogi_Wi1_V3_Ns = "AllVariables.Itogi.Wi1.V3.Ns";
        public const string KindAllVariables_Itogi_Wi1_V3_ValueStr = "AllVariables.Itogi.Wi1.V3.ValueStr";
        /// <summary>
        /// DI sits between V3 and M1 in Itogi Wi1.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi1_DI_Name = "AllVariables.Itogi.Wi1.DI.Name";
        public const string KindAllVariables_Itogi_Wi1_DI_UnitType = "AllVariables.Itogi.Wi1.DI.UnitType";
        public const string KindAllVariables_Itogi_Wi1_DI_Value = "AllVariables.Itogi.Wi1.DI.Value";
        public const string KindAllVariables_Itogi_Wi1_DI_Ns = "AllVariables.Itogi.Wi1.DI.Ns";
        public const string KindAllVariables_Itogi_Wi1_DI_ValueStr = "AllVariables.Itogi.Wi1.DI.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_M1_Name = "AllVariables.Itogi.Wi1.M1.Name";
        public const string KindAllVariables_Itogi_Wi1_M1_UnitType = "AllVariables.Itogi.Wi1.M1.UnitType";
        public const string KindAllVariables_Itogi_Wi1_M1_Value = "AllVariables.Itogi.Wi1.M1.Value";
        public const string KindAllVariables_Itogi_Wi1_M1_Ns = "AllVariables.Itogi.Wi1.M1.Ns";
        public const string KindAllVariables_Itogi_Wi1_M1_ValueStr = "AllVariables.Itogi.Wi1.M1.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_M2_Name = "AllVariables.Itogi.Wi1.M2.Name";
        public const string KindAllVariables_Itogi_Wi1_M2_UnitType = "AllVariables.Itogi.Wi1.M2.UnitType";
        public const string KindAllVariables_Itogi_Wi1_M2_Value = "AllVariables.Itogi.Wi1.M2.Value";
        public const string KindAllVariables_Itogi_Wi1_M2_Ns = "AllVariables.Itogi.Wi1.M2.Ns";
        public const string KindAllVariables_Itogi_Wi1_M2_ValueStr = "AllVariables.Itogi.Wi1.M2.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_M3_Name = "AllVariables.Itogi.Wi1.M3.Name";
        public const string KindAllVariables_Itogi_Wi1_M3_UnitType = "AllVariables.Itogi.Wi1.M3.UnitType";
        public const string KindAllVariables_Itogi_Wi1_M3_Value = "AllVariables.Itogi.Wi1.M3.Value";
        public const string KindAllVariables_Itogi_Wi1_M3_Ns = "AllVariables.Itogi.Wi1.M3.Ns";
        public const string KindAllVariables_Itogi_Wi1_M3_ValueStr = "AllVariables.Itogi.Wi1.M3.ValueStr";
        /// <summary>
        /// P1, P2 and P3 are all present for Itogi Wi1, unlike CurrentItogi, which has none.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi1_P1_Name = "AllVariables.Itogi.Wi1.P1.Name";
        public const string KindAllVariables_Itogi_Wi1_P1_UnitType = "AllVariables.Itogi.Wi1.P1.UnitType";
        public const string KindAllVariables_Itogi_Wi1_P1_Value = "AllVariables.Itogi.Wi1.P1.Value";
        public const string KindAllVariables_Itogi_Wi1_P1_Ns = "AllVariables.Itogi.Wi1.P1.Ns";
        public const string KindAllVariables_Itogi_Wi1_P1_ValueStr = "AllVariables.Itogi.Wi1.P1.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_P2_Name = "AllVariables.Itogi.Wi1.P2.Name";
        public const string KindAllVariables_Itogi_Wi1_P2_UnitType = "AllVariables.Itogi.Wi1.P2.UnitType";
        public const string KindAllVariables_Itogi_Wi1_P2_Value = "AllVariables.Itogi.Wi1.P2.Value";
        public const string KindAllVariables_Itogi_Wi1_P2_Ns = "AllVariables.Itogi.Wi1.P2.Ns";
        public const string KindAllVariables_Itogi_Wi1_P2_ValueStr = "AllVariables.Itogi.Wi1.P2.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_P3_Name = "AllVariables.Itogi.Wi1.P3.Name";
        public const string KindAllVariables_Itogi_Wi1_P3_UnitType = "AllVariables.Itogi.Wi1.P3.UnitType";
        public const string KindAllVariables_Itogi_Wi1_P3_Value = "AllVariables.Itogi.Wi1.P3.Value";
        public const string KindAllVariables_Itogi_Wi1_P3_Ns = "AllVariables.Itogi.Wi1.P3.Ns";
        public const string KindAllVariables_Itogi_Wi1_P3_ValueStr = "AllVariables.Itogi.Wi1.P3.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Mg_Name = "AllVariables.Itogi.Wi1.Mg.Name";
        public const string KindAllVariables_Itogi_Wi1_Mg_UnitType = "AllVariables.Itogi.Wi1.Mg.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Mg_Value = "AllVariables.Itogi.Wi1.Mg.Value";
        public const string KindAllVariables_Itogi_Wi1_Mg_Ns = "AllVariables.Itogi.Wi1.Mg.Ns";
        public const string KindAllVariables_Itogi_Wi1_Mg_ValueStr = "AllVariables.Itogi.Wi1.Mg.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Qo_Name = "AllVariables.Itogi.Wi1.Qo.Name";
        public const string KindAllVariables_Itogi_Wi1_Qo_UnitType = "AllVariables.Itogi.Wi1.Qo.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Qo_Value = "AllVariables.Itogi.Wi1.Qo.Value";
        public const string KindAllVariables_Itogi_Wi1_Qo_Ns = "AllVariables.Itogi.Wi1.Qo.Ns";
        public const string KindAllVariables_Itogi_Wi1_Qo_ValueStr = "AllVariables.Itogi.Wi1.Qo.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Qg_Name = "AllVariables.Itogi.Wi1.Qg.Name";
        public const string KindAllVariables_Itogi_Wi1_Qg_UnitType = "AllVariables.Itogi.Wi1.Qg.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Qg_Value = "AllVariables.Itogi.Wi1.Qg.Value";
        public const string KindAllVariables_Itogi_Wi1_Qg_Ns = "AllVariables.Itogi.Wi1.Qg.Ns";
        public const string KindAllVariables_Itogi_Wi1_Qg_ValueStr = "AllVariables.Itogi.Wi1.Qg.ValueStr";
        /// <summary>
        /// dt, tx and ta are present in Itogi; CurrentItogi is the only group without them.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi1_dt_Name = "AllVariables.Itogi.Wi1.dt.Name";
        public const string KindAllVariables_Itogi_Wi1_dt_UnitType = "AllVariables.Itogi.Wi1.dt.UnitType";
        public const string KindAllVariables_Itogi_Wi1_dt_Value = "AllVariables.Itogi.Wi1.dt.Value";
        public const string KindAllVariables_Itogi_Wi1_dt_Ns = "AllVariables.Itogi.Wi1.dt.Ns";
        public const string KindAllVariables_Itogi_Wi1_dt_ValueStr = "AllVariables.Itogi.Wi1.dt.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_tx_Name = "AllVariables.Itogi.Wi1.tx.Name";
        public const string KindAllVariables_Itogi_Wi1_tx_UnitType = "AllVariables.Itogi.Wi1.tx.UnitType";
        public const string KindAllVariables_Itogi_Wi1_tx_Value = "AllVariables.Itogi.Wi1.tx.Value";
        public const string KindAllVariables_Itogi_Wi1_tx_Ns = "AllVariables.Itogi.Wi1.tx.Ns";
        public const string KindAllVariables_Itogi_Wi1_tx_ValueStr = "AllVariables.Itogi.Wi1.tx.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_ta_Name = "AllVariables.Itogi.Wi1.ta.Name";
        public const string KindAllVariables_Itogi_Wi1_ta_UnitType = "AllVariables.Itogi.Wi1.ta.UnitType";
        public const string KindAllVariables_Itogi_Wi1_ta_Value = "AllVariables.Itogi.Wi1.ta.Value";
        public const string KindAllVariables_Itogi_Wi1_ta_Ns = "AllVariables.Itogi.Wi1.ta.Ns";
        public const string KindAllVariables_Itogi_Wi1_ta_ValueStr = "AllVariables.Itogi.Wi1.ta.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_BHP_Name = "AllVariables.Itogi.Wi1.BHP.Name";
        public const string KindAllVariables_Itogi_Wi1_BHP_UnitType = "AllVariables.Itogi.Wi1.BHP.UnitType";
        public const string KindAllVariables_Itogi_Wi1_BHP_Value = "AllVariables.Itogi.Wi1.BHP.Value";
        public const string KindAllVariables_Itogi_Wi1_BHP_Ns = "AllVariables.Itogi.Wi1.BHP.Ns";
        public const string KindAllVariables_Itogi_Wi1_BHP_ValueStr = "AllVariables.Itogi.Wi1.BHP.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_BOC_Name = "AllVariables.Itogi.Wi1.BOC.Name";
        public const string KindAllVariables_Itogi_Wi1_BOC_UnitType = "AllVariables.Itogi.Wi1.BOC.UnitType";
        public const string KindAllVariables_Itogi_Wi1_BOC_Value = "AllVariables.Itogi.Wi1.BOC.Value";
        public const string KindAllVariables_Itogi_Wi1_BOC_Ns = "AllVariables.Itogi.Wi1.BOC.Ns";
        public const string KindAllVariables_Itogi_Wi1_BOC_ValueStr = "AllVariables.Itogi.Wi1.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC directly; Itogi has no G groups.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi1_NS_Name = "AllVariables.Itogi.Wi1.NS.Name";
        public const string KindAllVariables_Itogi_Wi1_NS_UnitType = "AllVariables.Itogi.Wi1.NS.UnitType";
        public const string KindAllVariables_Itogi_Wi1_NS_Value = "AllVariables.Itogi.Wi1.NS.Value";
        public const string KindAllVariables_Itogi_Wi1_NS_Ns = "AllVariables.Itogi.Wi1.NS.Ns";
        public const string KindAllVariables_Itogi_Wi1_NS_ValueStr = "AllVariables.Itogi.Wi1.NS.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Tnopwr_Name = "AllVariables.Itogi.Wi1.Tnopwr.Name";
        public const string KindAllVariables_Itogi_Wi1_Tnopwr_UnitType = "AllVariables.Itogi.Wi1.Tnopwr.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Tnopwr_Value = "AllVariables.Itogi.Wi1.Tnopwr.Value";
        public const string KindAllVariables_Itogi_Wi1_Tnopwr_Ns = "AllVariables.Itogi.Wi1.Tnopwr.Ns";
        public const string KindAllVariables_Itogi_Wi1_Tnopwr_ValueStr = "AllVariables.Itogi.Wi1.Tnopwr.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Gmin_Name = "AllVariables.Itogi.Wi1.Gmin.Name";
        public const string KindAllVariables_Itogi_Wi1_Gmin_UnitType = "AllVariables.Itogi.Wi1.Gmin.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Gmin_Value = "AllVariables.Itogi.Wi1.Gmin.Value";
        public const string KindAllVariables_Itogi_Wi1_Gmin_Ns = "AllVariables.Itogi.Wi1.Gmin.Ns";
        public const string KindAllVariables_Itogi_Wi1_Gmin_ValueStr = "AllVariables.Itogi.Wi1.Gmin.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Gmax_Name = "AllVariables.Itogi.Wi1.Gmax.Name";
        public const string KindAllVariables_Itogi_Wi1_Gmax_UnitType = "AllVariables.Itogi.Wi1.Gmax.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Gmax_Value = "AllVariables.Itogi.Wi1.Gmax.Value";
        public const string KindAllVariables_Itogi_Wi1_Gmax_Ns = "AllVariables.Itogi.Wi1.Gmax.Ns";
        public const string KindAllVariables_Itogi_Wi1_Gmax_ValueStr = "AllVariables.Itogi.Wi1.Gmax.ValueStr";
        public const string KindAllVariables_Itogi_Wi1_Tavar_Name = "AllVariables.Itogi.Wi1.Tavar.Name";
        public const string KindAllVariables_Itogi_Wi1_Tavar_UnitType = "AllVariables.Itogi.Wi1.Tavar.UnitType";
        public const string KindAllVariables_Itogi_Wi1_Tavar_Value = "AllVariables.Itogi.Wi1.Tavar.Value";
        public const string KindAllVariables_Itogi_Wi1_Tavar_Ns = "AllVariables.Itogi.Wi1.Tavar.Ns";
        public const string KindAllVariables_Itogi_Wi1_Tavar_ValueStr = "AllVariables.Itogi.Wi1.Tavar.ValueStr";
        /// <summary>
        /// The 2grad group ends Itogi Wi1.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi1_2grad_Name = "AllVariables.Itogi.Wi1.2grad.Name";
        public const string KindAllVariables_Itogi_Wi1_2grad_UnitType = "AllVariables.Itogi.Wi1.2grad.UnitType";
        public const string KindAllVariables_Itogi_Wi1_2grad_Value = "AllVariables.Itogi.Wi1.2grad.Value";
        public const string KindAllVariables_Itogi_Wi1_2grad_Ns = "AllVariables.Itogi.Wi1.2grad.Ns";
        public const string KindAllVariables_Itogi_Wi1_2grad_ValueStr = "AllVariables.Itogi.Wi1.2grad.ValueStr";
        /// <summary>
        /// Itogi Wi2: 26 parameters and 130 constants, the Itogi Wi1 list without P3.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi2_t1_Name = "AllVariables.Itogi.Wi2.t1.Name";
        public const string KindAllVariables_Itogi_Wi2_t1_UnitType = "AllVariables.Itogi.Wi2.t1.UnitType";
        public const string KindAllVariables_Itogi_Wi2_t1_Value = "AllVariables.Itogi.Wi2.t1.Value";
        public const string KindAllVariables_Itogi_Wi2_t1_Ns = "AllVariables.Itogi.Wi2.t1.Ns";
        public const string KindAllVariables_Itogi_Wi2_t1_ValueStr = "AllVariables.Itogi.Wi2.t1.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_t2_Name = "AllVariables.Itogi.Wi2.t2.Name";
        public const string KindAllVariables_Itogi_Wi2_t2_UnitType = "AllVariables.Itogi.Wi2.t2.UnitType";
        public const string KindAllVariables_Itogi_Wi2_t2_Value = "AllVariables.Itogi.Wi2.t2.Value";
        public const string KindAllVariables_Itogi_Wi2_t2_Ns = "AllVariables.Itogi.Wi2.t2.Ns";
        public const string KindAllVariables_Itogi_Wi2_t2_ValueStr = "AllVariables.Itogi.Wi2.t2.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_t3_Name = "AllVariables.Itogi.Wi2.t3.Name";
        public const string KindAllVariables_Itogi_Wi2_t3_UnitType = "AllVariables.Itogi.Wi2.t3.UnitType";
        public const string KindAllVariables_Itogi_Wi2_t3_Value = "AllVariables.Itogi.Wi2.t3.Value";
        public const string KindAllVariables_Itogi_Wi2_t3_Ns = "AllVariables.Itogi.Wi2.t3.Ns";
        public const string KindAllVariables_Itogi_Wi2_t3_ValueStr = "AllVariables.Itogi.Wi2.t3.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_V1_Name = "AllVariables.Itogi.Wi2.V1.Name";
        public const string KindAllVariables_Itogi_Wi2_V1_UnitType = "AllVariables.Itogi.Wi2.V1.UnitType";
        public const string KindAllVariables_Itogi_Wi2_V1_Value = "AllVariables.Itogi.Wi2.V1.Value";
        public const string KindAllVariables_Itogi_Wi2_V1_Ns = "AllVariables.Itogi.Wi2.V1.Ns";
        public const string KindAllVariables_Itogi_Wi2_V1_ValueStr = "AllVariables.Itogi.Wi2.V1.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_V2_Name = "AllVariables.Itogi.Wi2.V2.Name";
        public const string KindAllVariables_Itogi_Wi2_V2_UnitType = "AllVariables.Itogi.Wi2.V2.UnitType";
        public const string KindAllVariables_Itogi_Wi2_V2_Value = "AllVariables.Itogi.Wi2.V2.Value";
        public const string KindAllVariables_Itogi_Wi2_V2_Ns = "AllVariables.Itogi.Wi2.V2.Ns";
        public const string KindAllVariables_Itogi_Wi2_V2_ValueStr = "AllVariables.Itogi.Wi2.V2.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_V3_Name = "AllVariables.Itogi.Wi2.V3.Name";
        public const string KindAllVariables_Itogi_Wi2_V3_UnitType = "AllVariables.Itogi.Wi2.V3.UnitType";
        public const string KindAllVariables_Itogi_Wi2_V3_Value = "AllVariables.Itogi.Wi2.V3.Value";
        public const string KindAllVariables_Itogi_Wi2_V3_Ns = "AllVariables.Itogi.Wi2.V3.Ns";
        public const string KindAllVariables_Itogi_Wi2_V3_ValueStr = "AllVariables.Itogi.Wi2.V3.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_DI_Name = "AllVariables.Itogi.Wi2.DI.Name";
        public const string KindAllVariables_Itogi_Wi2_DI_UnitType = "AllVariables.Itogi.Wi2.DI.UnitType";
        public const string KindAllVariables_Itogi_Wi2_DI_Value = "AllVariables.Itogi.Wi2.DI.Value";
        public const string KindAllVariables_Itogi_Wi2_DI_Ns = "AllVariables.Itogi.Wi2.DI.Ns";
        public const string KindAllVariables_Itogi_Wi2_DI_ValueStr = "AllVariables.Itogi.Wi2.DI.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_M1_Name = "AllVariables.Itogi.Wi2.M1.Name";
        public const string KindAllVariables_Itogi_Wi2_M1_UnitType = "AllVariables.Itogi.Wi2.M1.UnitType";
        public const string KindAllVariables_Itogi_Wi2_M1_Value = "AllVariables.Itogi.Wi2.M1.Value";
        public const string KindAllVariables_Itogi_Wi2_M1_Ns = "AllVariables.Itogi.Wi2.M1.Ns";
        public const string KindAllVariables_Itogi_Wi2_M1_ValueStr = "AllVariables.Itogi.Wi2.M1.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_M2_Name = "AllVariables.Itogi.Wi2.M2.Name";
        public const string KindAllVariables_Itogi_Wi2_M2_UnitType = "AllVariables.Itogi.Wi2.M2.UnitType";
        public const string KindAllVariables_Itogi_Wi2_M2_Value = "AllVariables.Itogi.Wi2.M2.Value";
        public const string KindAllVariables_Itogi_Wi2_M2_Ns = "AllVariables.Itogi.Wi2.M2.Ns";
        public const string KindAllVariables_Itogi_Wi2_M2_ValueStr = "AllVariables.Itogi.Wi2.M2.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_M3_Name = "AllVariables.Itogi.Wi2.M3.Name";
        public const string KindAllVariables_Itogi_Wi2_M3_UnitType = "AllVariables.Itogi.Wi2.M3.UnitType";
        public const string KindAllVariables_Itogi_Wi2_M3_Value = "AllVariables.Itogi.Wi2.M3.Value";
        public const string KindAllVariables_Itogi_Wi2_M3_Ns = "AllVariables.Itogi.Wi2.M3.Ns";
        public const string KindAllVariables_Itogi_Wi2_M3_ValueStr = "AllVariables.Itogi.Wi2.M3.ValueStr";
        /// <summary>
        /// Only P1 and P2 for Itogi Wi2; Mg follows P2.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi2_P1_Name = "AllVariables.Itogi.Wi2.P1.Name";
        public const string KindAllVariables_Itogi_Wi2_P1_UnitType = "AllVariables.Itogi.Wi2.P1.UnitType";
        public const string KindAllVariables_Itogi_Wi2_P1_Value = "AllVariables.Itogi.Wi2.P1.Value";
        public const string KindAllVariables_Itogi_Wi2_P1_Ns = "AllVariables.Itogi.Wi2.P1.Ns";
        public const string KindAllVariables_Itogi_Wi2_P1_ValueStr = "AllVariables.Itogi.Wi2.P1.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_P2_Name = "AllVariables.Itogi.Wi2.P2.Name";
        public const string KindAllVariables_Itogi_Wi2_P2_UnitType = "AllVariables.Itogi.Wi2.P2.UnitType";
        public const string KindAllVariables_Itogi_Wi2_P2_Value = "AllVariables.Itogi.Wi2.P2.Value";
        public const string KindAllVariables_Itogi_Wi2_P2_Ns = "AllVariables.Itogi.Wi2.P2.Ns";
        public const string KindAllVariables_Itogi_Wi2_P2_ValueStr = "AllVariables.Itogi.Wi2.P2.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Mg_Name = "AllVariables.Itogi.Wi2.Mg.Name";
        public const string KindAllVariables_Itogi_Wi2_Mg_UnitType = "AllVariables.Itogi.Wi2.Mg.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Mg_Value = "AllVariables.Itogi.Wi2.Mg.Value";
        public const string KindAllVariables_Itogi_Wi2_Mg_Ns = "AllVariables.Itogi.Wi2.Mg.Ns";
        public const string KindAllVariables_Itogi_Wi2_Mg_ValueStr = "AllVariables.Itogi.Wi2.Mg.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Qo_Name = "AllVariables.Itogi.Wi2.Qo.Name";
        public const string KindAllVariables_Itogi_Wi2_Qo_UnitType = "AllVariables.Itogi.Wi2.Qo.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Qo_Value = "AllVariables.Itogi.Wi2.Qo.Value";
        public const string KindAllVariables_Itogi_Wi2_Qo_Ns = "AllVariables.Itogi.Wi2.Qo.Ns";
        public const string KindAllVariables_Itogi_Wi2_Qo_ValueStr = "AllVariables.Itogi.Wi2.Qo.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Qg_Name = "AllVariables.Itogi.Wi2.Qg.Name";
        public const string KindAllVariables_Itogi_Wi2_Qg_UnitType = "AllVariables.Itogi.Wi2.Qg.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Qg_Value = "AllVariables.Itogi.Wi2.Qg.Value";
        public const string KindAllVariables_Itogi_Wi2_Qg_Ns = "AllVariables.Itogi.Wi2.Qg.Ns";
        public const string KindAllVariables_Itogi_Wi2_Qg_ValueStr = "AllVariables.Itogi.Wi2.Qg.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_dt_Name = "AllVariables.Itogi.Wi2.dt.Name";
        public const string KindAllVariables_Itogi_Wi2_dt_UnitType = "AllVariables.Itogi.Wi2.dt.UnitType";
        public const string KindAllVariables_Itogi_Wi2_dt_Value = "AllVariables.Itogi.Wi2.dt.Value";
        public const string KindAllVariables_Itogi_Wi2_dt_Ns = "AllVariables.Itogi.Wi2.dt.Ns";
        public const string KindAllVariables_Itogi_Wi2_dt_ValueStr = "AllVariables.Itogi.Wi2.dt.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_tx_Name = "AllVariables.Itogi.Wi2.tx.Name";
        public const string KindAllVariables_Itogi_Wi2_tx_UnitType = "AllVariables.Itogi.Wi2.tx.UnitType";
        public const string KindAllVariables_Itogi_Wi2_tx_Value = "AllVariables.Itogi.Wi2.tx.Value";
        public const string KindAllVariables_Itogi_Wi2_tx_Ns = "AllVariables.Itogi.Wi2.tx.Ns";
        public const string KindAllVariables_Itogi_Wi2_tx_ValueStr = "AllVariables.Itogi.Wi2.tx.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_ta_Name = "AllVariables.Itogi.Wi2.ta.Name";
        public const string KindAllVariables_Itogi_Wi2_ta_UnitType = "AllVariables.Itogi.Wi2.ta.UnitType";
        public const string KindAllVariables_Itogi_Wi2_ta_Value = "AllVariables.Itogi.Wi2.ta.Value";
        public const string KindAllVariables_Itogi_Wi2_ta_Ns = "AllVariables.Itogi.Wi2.ta.Ns";
        public const string KindAllVariables_Itogi_Wi2_ta_ValueStr = "AllVariables.Itogi.Wi2.ta.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_BHP_Name = "AllVariables.Itogi.Wi2.BHP.Name";
        public const string KindAllVariables_Itogi_Wi2_BHP_UnitType = "AllVariables.Itogi.Wi2.BHP.UnitType";
        public const string KindAllVariables_Itogi_Wi2_BHP_Value = "AllVariables.Itogi.Wi2.BHP.Value";
        public const string KindAllVariables_Itogi_Wi2_BHP_Ns = "AllVariables.Itogi.Wi2.BHP.Ns";
        public const string KindAllVariables_Itogi_Wi2_BHP_ValueStr = "AllVariables.Itogi.Wi2.BHP.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_BOC_Name = "AllVariables.Itogi.Wi2.BOC.Name";
        public const string KindAllVariables_Itogi_Wi2_BOC_UnitType = "AllVariables.Itogi.Wi2.BOC.UnitType";
        public const string KindAllVariables_Itogi_Wi2_BOC_Value = "AllVariables.Itogi.Wi2.BOC.Value";
        public const string KindAllVariables_Itogi_Wi2_BOC_Ns = "AllVariables.Itogi.Wi2.BOC.Ns";
        public const string KindAllVariables_Itogi_Wi2_BOC_ValueStr = "AllVariables.Itogi.Wi2.BOC.ValueStr";
        /// <summary>
        /// NS follows BOC in Itogi Wi2.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi2_NS_Name = "AllVariables.Itogi.Wi2.NS.Name";
        public const string KindAllVariables_Itogi_Wi2_NS_UnitType = "AllVariables.Itogi.Wi2.NS.UnitType";
        public const string KindAllVariables_Itogi_Wi2_NS_Value = "AllVariables.Itogi.Wi2.NS.Value";
        public const string KindAllVariables_Itogi_Wi2_NS_Ns = "AllVariables.Itogi.Wi2.NS.Ns";
        public const string KindAllVariables_Itogi_Wi2_NS_ValueStr = "AllVariables.Itogi.Wi2.NS.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Tnopwr_Name = "AllVariables.Itogi.Wi2.Tnopwr.Name";
        public const string KindAllVariables_Itogi_Wi2_Tnopwr_UnitType = "AllVariables.Itogi.Wi2.Tnopwr.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Tnopwr_Value = "AllVariables.Itogi.Wi2.Tnopwr.Value";
        public const string KindAllVariables_Itogi_Wi2_Tnopwr_Ns = "AllVariables.Itogi.Wi2.Tnopwr.Ns";
        public const string KindAllVariables_Itogi_Wi2_Tnopwr_ValueStr = "AllVariables.Itogi.Wi2.Tnopwr.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Gmin_Name = "AllVariables.Itogi.Wi2.Gmin.Name";
        public const string KindAllVariables_Itogi_Wi2_Gmin_UnitType = "AllVariables.Itogi.Wi2.Gmin.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Gmin_Value = "AllVariables.Itogi.Wi2.Gmin.Value";
        public const string KindAllVariables_Itogi_Wi2_Gmin_Ns = "AllVariables.Itogi.Wi2.Gmin.Ns";
        public const string KindAllVariables_Itogi_Wi2_Gmin_ValueStr = "AllVariables.Itogi.Wi2.Gmin.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Gmax_Name = "AllVariables.Itogi.Wi2.Gmax.Name";
        public const string KindAllVariables_Itogi_Wi2_Gmax_UnitType = "AllVariables.Itogi.Wi2.Gmax.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Gmax_Value = "AllVariables.Itogi.Wi2.Gmax.Value";
        public const string KindAllVariables_Itogi_Wi2_Gmax_Ns = "AllVariables.Itogi.Wi2.Gmax.Ns";
        public const string KindAllVariables_Itogi_Wi2_Gmax_ValueStr = "AllVariables.Itogi.Wi2.Gmax.ValueStr";
        public const string KindAllVariables_Itogi_Wi2_Tavar_Name = "AllVariables.Itogi.Wi2.Tavar.Name";
        public const string KindAllVariables_Itogi_Wi2_Tavar_UnitType = "AllVariables.Itogi.Wi2.Tavar.UnitType";
        public const string KindAllVariables_Itogi_Wi2_Tavar_Value = "AllVariables.Itogi.Wi2.Tavar.Value";
        public const string KindAllVariables_Itogi_Wi2_Tavar_Ns = "AllVariables.Itogi.Wi2.Tavar.Ns";
        public const string KindAllVariables_Itogi_Wi2_Tavar_ValueStr = "AllVariables.Itogi.Wi2.Tavar.ValueStr";
        /// <summary>
        /// This 2grad group is the last parameter group under AllVariables; only the Common keys
        /// follow.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi2_2grad_Name = "AllVariables.Itogi.Wi2.2grad.Name";
        public const string KindAllVariables_Itogi_Wi2_2grad_UnitType = "AllVariables.Itogi.Wi2.2grad.UnitType";
        public const string KindAllVariables_Itogi_Wi2_2grad_Value = "AllVariables.Itogi.Wi2.2grad.Value";
        public const string KindAllVariables_Itogi_Wi2_2grad_Ns = "AllVariables.Itogi.Wi2.2grad.Ns";
        public const string KindAllVariables_Itogi_Wi2_2grad_ValueStr = "AllVariables.Itogi.Wi2.2grad.ValueStr";
        /// <summary>
        /// The Common group has 15 keys with no Wi level and no five-key suffix, so each is a
        /// three-segment path such as "AllVariables.Common.ArchHourStart". The first eight form
        /// Start and End pairs named Hour, Daily, Month and Itogi, the same four names that end the
        /// four archive-style group names declared above.
        /// </summary>
        public const string KindAllVariables_Common_ArchHourStart = "AllVariables.Common.ArchHourStart";
        public const string KindAllVariables_Common_ArchHourEnd = "AllVariables.Common.ArchHourEnd";
        /// <summary>
        /// The ArchDaily pair follows the ArchHour pair, Start before End, as in every pair of this
        /// group.
        /// </summary>
        public const string KindAllVariables_Common_ArchDailyStart = "AllVariables.Common.ArchDailyStart";
        public const string KindAllVariables_Common_ArchDailyEnd = "AllVariables.Common.ArchDailyEnd";
        /// <summary>
        /// The ArchMonth pair; its group above is named ArchiveMonth, while this key uses the short
        /// form Arch.
        /// </summary>
        public const string KindAllVariables_Common_ArchMonthStart = "AllVariables.Common.ArchMonthStart";
        public const string KindAllVariables_Common_ArchMonthEnd = "AllVariables.Common.ArchMonthEnd";
        /// <summary>
        /// The ArchItogi pair ends the Start and End keys; the matching group above is named Itogi
        /// with no Archive prefix.
        /// </summary>
        public const string KindAllVariables_Common_ArchItogiStart = "AllVariables.Common.ArchItogiStart";
        public const string KindAllVariables_Common_ArchItogiEnd = "AllVariables.Common.ArchItogiEnd";
        /// <summary>
        /// After the four pairs come seven single keys, DevModel first.
        /// </summary>
        public const string KindAllVariables_Common_DevModel = "AllVariables.Common.DevModel";
        /// <summary>
        /// SchemeWi1 and SchemeWi2 are the only Common keys that carry a Wi name, one key for each
        /// of the two Wi levels used in the groups above.
        /// </summary>
        public const string KindAllVariables_Common_SchemeWi1 = "AllVariables.Common.SchemeWi1";
        public const string KindAllVariables_Common_SchemeWi2 = "AllVariables.Common.SchemeWi2";
        /// <summary>
        /// OrganCode, NetNum, ReportDate and VersPo follow as plain Common keys, each a
        /// three-segment path.
        /// </summary>
        public const string KindAllVariables_Common_OrganCode = "AllVariables.Common.OrganCode";
        public const string KindAllVariables_Common_NetNum = "AllVariables.Common.NetNum";
        public const string KindAllVariables_Common_ReportDate = "AllVariables.Common.ReportDate";
        /// <summary>
        /// This is the last constant. Across the class each value is a distinct string, and no two
        /// differ only in letter case, since the only case-only pair of segments, NS and Ns, always
        /// sits in different positions of a path.
        /// </summary>
        public const string KindAllVariables_Common_VersPo = "AllVariables.Common.VersPo";
    }
}
