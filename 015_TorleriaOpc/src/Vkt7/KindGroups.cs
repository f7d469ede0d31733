/*
 * Defines a fixed tree of dotted string keys rooted at "AllVariables", each held in a compile-time
 * constant whose identifier is "Kind" followed by the value with every dot replaced by an
 * underscore. Below the root sit seven section keys: Current, CurrentItogi, ArchiveHour,
 * ArchiveDaily, ArchiveMonth, Itogi and Common. Each of the first six branches into a Wi1 and a
 * Wi2 group key, and those groups hold the leaf keys; Common has nothing under it. Constants are
 * listed parent first, so each key comes directly before its children, and a child's value is
 * always its parent's value plus a dot and one more segment. There is no state and there are no
 * methods, so nothing depends on call order; what has to be kept intact is the exact spelling of
 * each value and the naming rule that ties identifiers to values.
 */
namespace Torleria.Opc.Vkt7
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and only code in the same
    /// assembly can use it. It is not static, so an instance can be created, but an instance
    /// carries nothing because const members belong to the type. C# copies const values into each
    /// place that uses them at compile time, so a changed value takes effect where it is used only
    /// after that code is rebuilt. In all, the class holds 331 constants: 1 root, 7 sections, 12 Wi
    /// groups and 311 leaves.
    /// </summary>
    class KindGroups
    {
        /// <summary>
        /// Root key. Every other value in the class starts with this string followed by a dot,
        /// which makes it the one prefix shared by the whole tree.
        /// </summary>
        public const string KindAllVariables                           = "AllVariables";
        /// <summary>
        /// Current section. As a raw string this value is also a prefix of
        /// "AllVariables.CurrentItogi", so a prefix test meant to select only this section needs
        /// the trailing dot. For example, "AllVariables.Current." matches
        /// "AllVariables.Current.Wi1.t1" but not "AllVariables.CurrentItogi.Wi1.V1", while
        /// "AllVariables.Current" without the dot matches both.
        /// </summary>
        public const string KindAllVariables_Current                   = "AllVariables.Current";
        /// <summary>
        /// Wi1 group of Current, with 29 leaves, the largest group in the class. It is the only
        /// kind of group that has the G1–G3 run, and, unlike every Wi1 group in the other sections,
        /// it has no DI leaf.
        /// </summary>
        public const string KindAllVariables_Current_Wi1               = "AllVariables.Current.Wi1";
		/// <summary>
		/// Leaf keys start here. Each one is the group value plus "." and a short leaf name, and
		/// the constant name repeats that leaf name exactly, case included, after the last
		/// underscore: t1 here, then Tnopwr and Tavar further down.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_t1            = "AllVariables.Current.Wi1.t1";
		public const string KindAllVariables_Current_Wi1_t2            = "AllVariables.Current.Wi1.t2";
		public const string KindAllVariables_Current_Wi1_t3            = "AllVariables.Current.Wi1.t3";
		/// <summary>
		/// Numbered leaves come in ascending runs of up to three (t, V, M, P and G), but not every
		/// group has every run. P stops at P2 in each Wi2 group, and the t, P and G runs are
		/// missing from some sections altogether.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_V1            = "AllVariables.Current.Wi1.V1";
		public const string KindAllVariables_Current_Wi1_V2            = "AllVariables.Current.Wi1.V2";
		public const string KindAllVariables_Current_Wi1_V3            = "AllVariables.Current.Wi1.V3";
		public const string KindAllVariables_Current_Wi1_M1            = "AllVariables.Current.Wi1.M1";
		public const string KindAllVariables_Current_Wi1_M2            = "AllVariables.Current.Wi1.M2";
		public const string KindAllVariables_Current_Wi1_M3            = "AllVariables.Current.Wi1.M3";
		/// <summary>
		/// A P run appears in Current, ArchiveHour, ArchiveDaily, ArchiveMonth and Itogi, but not
		/// in CurrentItogi.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_P1            = "AllVariables.Current.Wi1.P1";
		public const string KindAllVariables_Current_Wi1_P2            = "AllVariables.Current.Wi1.P2";
		/// <summary>
		/// P3 exists only in Wi1 groups. Every Wi2 group that has a P run ends it at P2. Pairing
		/// the leaf name P3 with Wi2 therefore gives a string, such as
		/// "AllVariables.Current.Wi2.P3", that no constant in this class holds.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_P3            = "AllVariables.Current.Wi1.P3";
		/// <summary>
		/// From Mg on, leaves follow one fixed relative order in all twelve groups: Mg, Qo, Qg, dt,
		/// tx, ta, NS, BHP, BOC, then (in Current only) G1–G3, then Tnopwr, Gmin, Gmax, Tavar and
		/// 2grad.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_Mg            = "AllVariables.Current.Wi1.Mg";
		public const string KindAllVariables_Current_Wi1_Qo            = "AllVariables.Current.Wi1.Qo";
		public const string KindAllVariables_Current_Wi1_Qg            = "AllVariables.Current.Wi1.Qg";
		public const string KindAllVariables_Current_Wi1_dt            = "AllVariables.Current.Wi1.dt";
		public const string KindAllVariables_Current_Wi1_tx            = "AllVariables.Current.Wi1.tx";
		/// <summary>
		/// ta and the later Tavar differ only in the case of their first letter, and ignoring case,
		/// "ta" is a prefix of "Tavar". An ordinal equality test keeps the two keys apart. A
		/// case-insensitive prefix test on "AllVariables.Current.Wi1.ta" would also match
		/// "AllVariables.Current.Wi1.Tavar", and the same holds in every other group.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_ta            = "AllVariables.Current.Wi1.ta";
		public const string KindAllVariables_Current_Wi1_NS            = "AllVariables.Current.Wi1.NS";
		public const string KindAllVariables_Current_Wi1_BHP           = "AllVariables.Current.Wi1.BHP";
		public const string KindAllVariables_Current_Wi1_BOC           = "AllVariables.Current.Wi1.BOC";
		/// <summary>
		/// G1, G2 and G3 appear only in the two Current groups. Every other section goes straight
		/// from BOC to Tnopwr.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_G1            = "AllVariables.Current.Wi1.G1";
		public const string KindAllVariables_Current_Wi1_G2            = "AllVariables.Current.Wi1.G2";
		public const string KindAllVariables_Current_Wi1_G3            = "AllVariables.Current.Wi1.G3";
		/// <summary>
		/// Tnopwr, Gmin, Gmax, Tavar and 2grad end every group in the class, always in this order.
		/// </summary>
		public const string KindAllVariables_Current_Wi1_Tnopwr        = "AllVariables.Current.Wi1.Tnopwr";
		public const string KindAllVariables_Current_Wi1_Gmin          = "AllVariables.Current.Wi1.Gmin";
		public const string KindAllVariables_Current_Wi1_Gmax          = "AllVariables.Current.Wi1.Gmax";
		public const string KindAllVariables_Current_Wi1_Tavar         = "AllVariables.Current.Wi1.Tavar";
        /// <summary>
        /// This leaf name starts with a digit. The identifier is still legal because the digit
        /// follows an underscore, so the rule of turning dots into underscores works here without
        /// any special case.
        /// </summary>
        public const string KindAllVariables_Current_Wi1_2grad         = "AllVariables.Current.Wi1.2grad";
		/// <summary>
		/// Wi2 group of Current. It has the same leaves in the same order as Wi1 above except that
		/// P3 is missing, which gives 28 entries instead of 29. "Wi1" is not a prefix of "Wi2", so
		/// group values at this level cannot be confused by prefix tests.
		/// </summary>
		public const string KindAllVariables_Current_Wi2               = "AllVariables.Current.Wi2";
		public const string KindAllVariables_Current_Wi2_t1            = "AllVariables.Current.Wi2.t1";
		public const string KindAllVariables_Current_Wi2_t2            = "AllVariables.Current.Wi2.t2";
		public const string KindAllVariables_Current_Wi2_t3            = "AllVariables.Current.Wi2.t3";
		public const string KindAllVariables_Current_Wi2_V1            = "AllVariables.Current.Wi2.V1";
		public const string KindAllVariables_Current_Wi2_V2            = "AllVariables.Current.Wi2.V2";
		public const string KindAllVariables_Current_Wi2_V3            = "AllVariables.Current.Wi2.V3";
		public const string KindAllVariables_Current_Wi2_M1            = "AllVariables.Current.Wi2.M1";
		public const string KindAllVariables_Current_Wi2_M2            = "AllVariables.Current.Wi2.M2";
		public const string KindAllVariables_Current_Wi2_M3            = "AllVariables.Current.Wi2.M3";
		public const string KindAllVariables_Current_Wi2_P1            = "AllVariables.Current.Wi2.P1";
		public const string KindAllVariables_Current_Wi2_P2            = "AllVariables.Current.Wi2.P2";
		/// <summary>
		/// Mg comes straight after P2 here, where the Wi1 group has P3 in between; apart from that
		/// missing entry, the rest of the list matches Wi1 entry for entry.
		/// </summary>
		public const string KindAllVariables_Current_Wi2_Mg            = "AllVariables.Current.Wi2.Mg";
		public const string KindAllVariables_Current_Wi2_Qo            = "AllVariables.Current.Wi2.Qo";
		public const string KindAllVariables_Current_Wi2_Qg            = "AllVariables.Current.Wi2.Qg";
		public const string KindAllVariables_Current_Wi2_dt            = "AllVariables.Current.Wi2.dt";
		public const string KindAllVariables_Current_Wi2_tx            = "AllVariables.Current.Wi2.tx";
		public const string KindAllVariables_Current_Wi2_ta            = "AllVariables.Current.Wi2.ta";
		public const string KindAllVariables_Current_Wi2_NS            = "AllVariables.Current.Wi2.NS";
		public const string KindAllVariables_Current_Wi2_BHP           = "AllVariables.Current.Wi2.BHP";
		public const string KindAllVariables_Current_Wi2_BOC           = "AllVariables.Current.Wi2.BOC";
		public const string KindAllVariables_Current_Wi2_G1            = "AllVariables.Current.Wi2.G1";
		public const string KindAllVariables_Current_Wi2_G2            = "AllVariables.Current.Wi2.G2";
		public const string KindAllVariables_Current_Wi2_G3            = "AllVariables.Current.Wi2.G3";
		public const string KindAllVariables_Current_Wi2_Tnopwr        = "AllVariables.Current.Wi2.Tnopwr";
		public const string KindAllVariables_Current_Wi2_Gmin          = "AllVariables.Current.Wi2.Gmin";
		public const string KindAllVariables_Current_Wi2_Gmax          = "AllVariables.Current.Wi2.Gmax";
		public const string KindAllVariables_Current_Wi2_Tavar         = "AllVariables.Current.Wi2.Tavar";
        public const string KindAllVariables_Current_Wi2_2grad         = "AllVariables.Current.Wi2.2grad";
		/// <summary>
		/// CurrentItogi section. It is a separate branch and not a child of Current, even though
		/// its value starts with the text "AllVariables.Current". Splitting any of its values on
		/// dots gives "CurrentItogi" as the second segment, which distinguishes it from Current
		/// more reliably than a prefix test without the trailing dot.
		/// </summary>
		public const string KindAllVariables_CurrentItogi              = "AllVariables.CurrentItogi";
		/// <summary>
		/// This Wi1 group has the smallest leaf set of any section, 21 entries. It has no t1–t3, no
		/// P1–P3 and no G1–G3, but it includes DI right after V3, so its list starts with V1 rather
		/// than t1.
		/// </summary>
		public const string KindAllVariables_CurrentItogi_Wi1          = "AllVariables.CurrentItogi.Wi1";
		public const string KindAllVariables_CurrentItogi_Wi1_V1       = "AllVariables.CurrentItogi.Wi1.V1";
		public const string KindAllVariables_CurrentItogi_Wi1_V2       = "AllVariables.CurrentItogi.Wi1.V2";
		public const string KindAllVariables_CurrentItogi_Wi1_V3       = "AllVariables.CurrentItogi.Wi1.V3";
		/// <summary>
		/// In every section that has DI, it sits between V3 and M1; Current is the only section
		/// without it.
		/// </summary>
		public const string KindAllVariables_CurrentItogi_Wi1_DI       = "AllVariables.CurrentItogi.Wi1.DI";
		public const string KindAllVariables_CurrentItogi_Wi1_M1       = "AllVariables.CurrentItogi.Wi1.M1";
		public const string KindAllVariables_CurrentItogi_Wi1_M2       = "AllVariables.CurrentItogi.Wi1.M2";
		public const string KindAllVariables_CurrentItogi_Wi1_M3       = "AllVariables.CurrentItogi.Wi1.M3";
		public const string KindAllVariables_CurrentItogi_Wi1_Mg       = "AllVariables.CurrentItogi.Wi1.Mg";
		public const string KindAllVariables_CurrentItogi_Wi1_Qo       = "AllVariables.CurrentItogi.Wi1.Qo";
		public const string KindAllVariables_CurrentItogi_Wi1_Qg       = "AllVariables.CurrentItogi.Wi1.Qg";
		public const string KindAllVariables_CurrentItogi_Wi1_dt       = "AllVariables.CurrentItogi.Wi1.dt";
		public const string KindAllVariables_CurrentItogi_Wi1_tx       = "AllVariables.CurrentItogi.Wi1.tx";
		public const string KindAllVariables_CurrentItogi_Wi1_ta       = "AllVariables.CurrentItogi.Wi1.ta";
		public const string KindAllVariables_CurrentItogi_Wi1_NS       = "AllVariables.CurrentItogi.Wi1.NS";
		public const string KindAllVariables_CurrentItogi_Wi1_BHP      = "AllVariables.CurrentItogi.Wi1.BHP";
		public const string KindAllVariables_CurrentItogi_Wi1_BOC      = "AllVariables.CurrentItogi.Wi1.BOC";
		public const string KindAllVariables_CurrentItogi_Wi1_Tnopwr   = "AllVariables.CurrentItogi.Wi1.Tnopwr";
		public const string KindAllVariables_CurrentItogi_Wi1_Gmin     = "AllVariables.CurrentItogi.Wi1.Gmin";
		public const string KindAllVariables_CurrentItogi_Wi1_Gmax     = "AllVariables.CurrentItogi.Wi1.Gmax";
		public const string KindAllVariables_CurrentItogi_Wi1_Tavar    = "AllVariables.CurrentItogi.Wi1.Tavar";
		public const string KindAllVariables_CurrentItogi_Wi1_2grad    = "AllVariables.CurrentItogi.Wi1.2grad";
		/// <summary>
		/// Here Wi1 and Wi2 have exactly the same 21 leaf names. The P3 difference that splits the
		/// groups elsewhere cannot arise because this section has no P leaves at all.
		/// </summary>
		public const string KindAllVariables_CurrentItogi_Wi2          = "AllVariables.CurrentItogi.Wi2";
		public const string KindAllVariables_CurrentItogi_Wi2_V1       = "AllVariables.CurrentItogi.Wi2.V1";
		public const string KindAllVariables_CurrentItogi_Wi2_V2       = "AllVariables.CurrentItogi.Wi2.V2";
		public const string KindAllVariables_CurrentItogi_Wi2_V3       = "AllVariables.CurrentItogi.Wi2.V3";
		public const string KindAllVariables_CurrentItogi_Wi2_DI       = "AllVariables.CurrentItogi.Wi2.DI";
		public const string KindAllVariables_CurrentItogi_Wi2_M1       = "AllVariables.CurrentItogi.Wi2.M1";
		public const string KindAllVariables_CurrentItogi_Wi2_M2       = "AllVariables.CurrentItogi.Wi2.M2";
		public const string KindAllVariables_CurrentItogi_Wi2_M3       = "AllVariables.CurrentItogi.Wi2.M3";
		public const string KindAllVariables_CurrentItogi_Wi2_Mg       = "AllVariables.CurrentItogi.Wi2.Mg";
		public const string KindAllVariables_CurrentItogi_Wi2_Qo       = "AllVariables.CurrentItogi.Wi2.Qo";
		public const string KindAllVariables_CurrentItogi_Wi2_Qg       = "AllVariables.CurrentItogi.Wi2.Qg";
		public const string KindAllVariables_CurrentItogi_Wi2_dt       = "AllVariables.CurrentItogi.Wi2.dt";
		public const string KindAllVariables_CurrentItogi_Wi2_tx       = "AllVariables.CurrentItogi.Wi2.tx";
		public const string KindAllVariables_CurrentItogi_Wi2_ta       = "AllVariables.CurrentItogi.Wi2.ta";
		public const string KindAllVariables_CurrentItogi_Wi2_NS       = "AllVariables.CurrentItogi.Wi2.NS";
		public const string KindAllVariables_CurrentItogi_Wi2_BHP      = "AllVariables.CurrentItogi.Wi2.BHP";
		public const string KindAllVariables_CurrentItogi_Wi2_BOC      = "AllVariables.CurrentItogi.Wi2.BOC";
		public const string KindAllVariables_CurrentItogi_Wi2_Tnopwr   = "AllVariables.CurrentItogi.Wi2.Tnopwr";
		public const string KindAllVariables_CurrentItogi_Wi2_Gmin     = "AllVariables.CurrentItogi.Wi2.Gmin";
		public const string KindAllVariables_CurrentItogi_Wi2_Gmax     = "AllVariables.CurrentItogi.Wi2.Gmax";
		public const string KindAllVariables_CurrentItogi_Wi2_Tavar    = "AllVariables.CurrentItogi.Wi2.Tavar";
        /// <summary>
        /// End of the CurrentItogi branch. The next four sections share one leaf layout, so
        /// comparing any of them with Current shows only the DI and G differences.
        /// </summary>
        public const string KindAllVariables_CurrentItogi_Wi2_2grad    = "AllVariables.CurrentItogi.Wi2.2grad";
		/// <summary>
		/// ArchiveHour section. It shares one layout with ArchiveDaily, ArchiveMonth and Itogi: Wi1
		/// with 27 leaves and Wi2 with 26. That layout is the Current one with DI added after V3
		/// and G1–G3 removed. For example, 29 + 1 − 3 = 27 for Wi1, and one fewer for Wi2 because
		/// P3 is absent.
		/// </summary>
		public const string KindAllVariables_ArchiveHour               = "AllVariables.ArchiveHour";
		/// <summary>
		/// The naming rule at this depth maps KindAllVariables_ArchiveHour_Wi1 to
		/// "AllVariables.ArchiveHour.Wi1", and KindAllVariables_ArchiveHour_Wi1_BHP to that same
		/// string plus ".BHP".
		/// </summary>
		public const string KindAllVariables_ArchiveHour_Wi1           = "AllVariables.ArchiveHour.Wi1";
		public const string KindAllVariables_ArchiveHour_Wi1_t1        = "AllVariables.ArchiveHour.Wi1.t1";
		public const string KindAllVariables_ArchiveHour_Wi1_t2        = "AllVariables.ArchiveHour.Wi1.t2";
		public const string KindAllVariables_ArchiveHour_Wi1_t3        = "AllVariables.ArchiveHour.Wi1.t3";
		public const string KindAllVariables_ArchiveHour_Wi1_V1        = "AllVariables.ArchiveHour.Wi1.V1";
		public const string KindAllVariables_ArchiveHour_Wi1_V2        = "AllVariables.ArchiveHour.Wi1.V2";
		public const string KindAllVariables_ArchiveHour_Wi1_V3        = "AllVariables.ArchiveHour.Wi1.V3";
		public const string KindAllVariables_ArchiveHour_Wi1_DI        = "AllVariables.ArchiveHour.Wi1.DI";
		public const string KindAllVariables_ArchiveHour_Wi1_M1        = "AllVariables.ArchiveHour.Wi1.M1";
		public const string KindAllVariables_ArchiveHour_Wi1_M2        = "AllVariables.ArchiveHour.Wi1.M2";
		public const string KindAllVariables_ArchiveHour_Wi1_M3        = "AllVariables.ArchiveHour.Wi1.M3";
		public const string KindAllVariables_ArchiveHour_Wi1_P1        = "AllVariables.ArchiveHour.Wi1.P1";
		public const string KindAllVariables_ArchiveHour_Wi1_P2        = "AllVariables.ArchiveHour.Wi1.P2";
		public const string KindAllVariables_ArchiveHour_Wi1_P3        = "AllVariables.ArchiveHour.Wi1.P3";
		public const string KindAllVariables_ArchiveHour_Wi1_Mg        = "AllVariables.ArchiveHour.Wi1.Mg";
		public const string KindAllVariables_ArchiveHour_Wi1_Qo        = "AllVariables.ArchiveHour.Wi1.Qo";
		public const string KindAllVariables_ArchiveHour_Wi1_Qg        = "AllVariables.ArchiveHour.Wi1.Qg";
		public const string KindAllVariables_ArchiveHour_Wi1_dt        = "AllVariables.ArchiveHour.Wi1.dt";
		public const string KindAllVariables_ArchiveHour_Wi1_tx        = "AllVariables.ArchiveHour.Wi1.tx";
		public const string KindAllVariables_ArchiveHour_Wi1_ta        = "AllVariables.ArchiveHour.Wi1.ta";
		public const string KindAllVariables_ArchiveHour_Wi1_NS        = "AllVariables.ArchiveHour.Wi1.NS";
		public const string KindAllVariables_ArchiveHour_Wi1_BHP       = "AllVariables.ArchiveHour.Wi1.BHP";
		public const string KindAllVariables_ArchiveHour_Wi1_BOC       = "AllVariables.ArchiveHour.Wi1.BOC";
		public const string KindAllVariables_ArchiveHour_Wi1_Tnopwr    = "AllVariables.ArchiveHour.Wi1.Tnopwr";
		public const string KindAllVariables_ArchiveHour_Wi1_Gmin      = "AllVariables.ArchiveHour.Wi1.Gmin";
		public const string KindAllVariables_ArchiveHour_Wi1_Gmax      = "AllVariables.ArchiveHour.Wi1.Gmax";
		public const string KindAllVariables_ArchiveHour_Wi1_Tavar     = "AllVariables.ArchiveHour.Wi1.Tavar";
		public const string KindAllVariables_ArchiveHour_Wi1_2grad     = "AllVariables.ArchiveHour.Wi1.2grad";
		/// <summary>
		/// Wi2 group of ArchiveHour, with 26 leaves: the Wi1 list above minus P3, in the same
		/// order.
		/// </summary>
		public const string KindAllVariables_ArchiveHour_Wi2           = "AllVariables.ArchiveHour.Wi2";
		public const string KindAllVariables_ArchiveHour_Wi2_t1        = "AllVariables.ArchiveHour.Wi2.t1";
		public const string KindAllVariables_ArchiveHour_Wi2_t2        = "AllVariables.ArchiveHour.Wi2.t2";
		public const string KindAllVariables_ArchiveHour_Wi2_t3        = "AllVariables.ArchiveHour.Wi2.t3";
		public const string KindAllVariables_ArchiveHour_Wi2_V1        = "AllVariables.ArchiveHour.Wi2.V1";
		public const string KindAllVariables_ArchiveHour_Wi2_V2        = "AllVariables.ArchiveHour.Wi2.V2";
		public const string KindAllVariables_ArchiveHour_Wi2_V3        = "AllVariables.ArchiveHour.Wi2.V3";
		public const string KindAllVariables_ArchiveHour_Wi2_DI        = "AllVariables.ArchiveHour.Wi2.DI";
		public const string KindAllVariables_ArchiveHour_Wi2_M1        = "AllVariables.ArchiveHour.Wi2.M1";
		public const string KindAllVariables_ArchiveHour_Wi2_M2        = "AllVariables.ArchiveHour.Wi2.M2";
		public const string KindAllVariables_ArchiveHour_Wi2_M3        = "AllVariables.ArchiveHour.Wi2.M3";
		public const string KindAllVariables_ArchiveHour_Wi2_P1        = "AllVariables.ArchiveHour.Wi2.P1";
		public const string KindAllVariables_ArchiveHour_Wi2_P2        = "AllVariables.ArchiveHour.Wi2.P2";
		public const string KindAllVariables_ArchiveHour_Wi2_Mg        = "AllVariables.ArchiveHour.Wi2.Mg";
		public const string KindAllVariables_ArchiveHour_Wi2_Qo        = "AllVariables.ArchiveHour.Wi2.Qo";
		public const string KindAllVariables_ArchiveHour_Wi2_Qg        = "AllVariables.ArchiveHour.Wi2.Qg";
		public const string KindAllVariables_ArchiveHour_Wi2_dt        = "AllVariables.ArchiveHour.Wi2.dt";
		public const string KindAllVariables_ArchiveHour_Wi2_tx        = "AllVariables.ArchiveHour.Wi2.tx";
		public const string KindAllVariables_ArchiveHour_Wi2_ta        = "AllVariables.ArchiveHour.Wi2.ta";
		public const string KindAllVariables_ArchiveHour_Wi2_NS        = "AllVariables.ArchiveHour.Wi2.NS";
		public const string KindAllVariables_ArchiveHour_Wi2_BHP       = "AllVariables.ArchiveHour.Wi2.BHP";
		public const string KindAllVariables_ArchiveHour_Wi2_BOC       = "AllVariables.ArchiveHour.Wi2.BOC";
		public const string KindAllVariables_ArchiveHour_Wi2_Tnopwr    = "AllVariables.ArchiveHour.Wi2.Tnopwr";
		public const string KindAllVariables_ArchiveHour_Wi2_Gmin      = "AllVariables.ArchiveHour.Wi2.Gmin";
		public const string KindAllVariables_ArchiveHour_Wi2_Gmax      = "AllVariables.ArchiveHour.Wi2.Gmax";
		public const string KindAllVariables_ArchiveHour_Wi2_Tavar     = "AllVariables.ArchiveHour.Wi2.Tavar";
        public const string KindAllVariables_ArchiveHour_Wi2_2grad     = "AllVariables.ArchiveHour.Wi2.2grad";
		/// <summary>
		/// ArchiveDaily section. It has the same leaf names and order as ArchiveHour, and only the
		/// second segment differs. For example, "AllVariables.ArchiveHour.Wi2.Qg" corresponds to
		/// "AllVariables.ArchiveDaily.Wi2.Qg". The segment is spelled "ArchiveDaily", not in the
		/// noun form used by "ArchiveHour" and "ArchiveMonth", so a key built by joining "Archive"
		/// with a period word must use these exact spellings.
		/// </summary>
		public const string KindAllVariables_ArchiveDaily              = "AllVariables.ArchiveDaily";
		public const string KindAllVariables_ArchiveDaily_Wi1          = "AllVariables.ArchiveDaily.Wi1";
		public const string KindAllVariables_ArchiveDaily_Wi1_t1       = "AllVariables.ArchiveDaily.Wi1.t1";
		public const string KindAllVariables_ArchiveDaily_Wi1_t2       = "AllVariables.ArchiveDaily.Wi1.t2";
		public const string KindAllVariables_ArchiveDaily_Wi1_t3       = "AllVariables.ArchiveDaily.Wi1.t3";
		public const string KindAllVariables_ArchiveDaily_Wi1_V1       = "AllVariables.ArchiveDaily.Wi1.V1";
		public const string KindAllVariables_ArchiveDaily_Wi1_V2       = "AllVariables.ArchiveDaily.Wi1.V2";
		public const string KindAllVariables_ArchiveDaily_Wi1_V3       = "AllVariables.ArchiveDaily.Wi1.V3";
		public const string KindAllVariables_ArchiveDaily_Wi1_DI       = "AllVariables.ArchiveDaily.Wi1.DI";
		public const string KindAllVariables_ArchiveDaily_Wi1_M1       = "AllVariables.ArchiveDaily.Wi1.M1";
		public const string KindAllVariables_ArchiveDaily_Wi1_M2       = "AllVariables.ArchiveDaily.Wi1.M2";
		public const string KindAllVariables_ArchiveDaily_Wi1_M3       = "AllVariables.ArchiveDaily.Wi1.M3";
		public const string KindAllVariables_ArchiveDaily_Wi1_P1       = "AllVariables.ArchiveDaily.Wi1.P1";
		public const string KindAllVariables_ArchiveDaily_Wi1_P2       = "AllVariables.ArchiveDaily.Wi1.P2";
		public const string KindAllVariables_ArchiveDaily_Wi1_P3       = "AllVariables.ArchiveDaily.Wi1.P3";
		public const string KindAllVariables_ArchiveDaily_Wi1_Mg       = "AllVariables.ArchiveDaily.Wi1.Mg";
		public const string KindAllVariables_ArchiveDaily_Wi1_Qo       = "AllVariables.ArchiveDaily.Wi1.Qo";
		public const string KindAllVariables_ArchiveDaily_Wi1_Qg       = "AllVariables.ArchiveDaily.Wi1.Qg";
		public const string KindAllVariables_ArchiveDaily_Wi1_dt       = "AllVariables.ArchiveDaily.Wi1.dt";
		public const string KindAllVariables_ArchiveDaily_Wi1_tx       = "AllVariables.ArchiveDaily.Wi1.tx";
		public const string KindAllVariables_ArchiveDaily_Wi1_ta       = "AllVariables.ArchiveDaily.Wi1.ta";
		public const string KindAllVariables_ArchiveDaily_Wi1_NS       = "AllVariables.ArchiveDaily.Wi1.NS";
		public const string KindAllVariables_ArchiveDaily_Wi1_BHP      = "AllVariables.ArchiveDaily.Wi1.BHP";
		public const string KindAllVariables_ArchiveDaily_Wi1_BOC      = "AllVariables.ArchiveDaily.Wi1.BOC";
		public const string KindAllVariables_ArchiveDaily_Wi1_Tnopwr   = "AllVariables.ArchiveDaily.Wi1.Tnopwr";
		public const string KindAllVariables_ArchiveDaily_Wi1_Gmin     = "AllVariables.ArchiveDaily.Wi1.Gmin";
		public const string KindAllVariables_ArchiveDaily_Wi1_Gmax     = "AllVariables.ArchiveDaily.Wi1.Gmax";
		public const string KindAllVariables_ArchiveDaily_Wi1_Tavar    = "AllVariables.ArchiveDaily.Wi1.Tavar";
		public const string KindAllVariables_ArchiveDaily_Wi1_2grad    = "AllVariables.ArchiveDaily.Wi1.2grad";
		/// <summary>
		/// Wi2 group of ArchiveDaily, with 26 leaves and no P3, matching ArchiveHour's Wi2 entry
		/// for entry.
		/// </summary>
		public const string KindAllVariables_ArchiveDaily_Wi2          = "AllVariables.ArchiveDaily.Wi2";
		public const string KindAllVariables_ArchiveDaily_Wi2_t1       = "AllVariables.ArchiveDaily.Wi2.t1";
		public const string KindAllVariables_ArchiveDaily_Wi2_t2       = "AllVariables.ArchiveDaily.Wi2.t2";
		public const string KindAllVariables_ArchiveDaily_Wi2_t3       = "AllVariables.ArchiveDaily.Wi2.t3";
		public const string KindAllVariables_ArchiveDaily_Wi2_V1       = "AllVariables.ArchiveDaily.Wi2.V1";
		public const string KindAllVariables_ArchiveDaily_Wi2_V2       = "AllVariables.ArchiveDaily.Wi2.V2";
		public const string KindAllVariables_ArchiveDaily_Wi2_V3       = "AllVariables.ArchiveDaily.Wi2.V3";
		public const string KindAllVariables_ArchiveDaily_Wi2_DI       = "AllVariables.ArchiveDaily.Wi2.DI";
		public const string KindAllVariables_ArchiveDaily_Wi2_M1       = "AllVariables.ArchiveDaily.Wi2.M1";
		public const string KindAllVariables_ArchiveDaily_Wi2_M2       = "AllVariables.ArchiveDaily.Wi2.M2";
		public const string KindAllVariables_ArchiveDaily_Wi2_M3       = "AllVariables.ArchiveDaily.Wi2.M3";
		public const string KindAllVariables_ArchiveDaily_Wi2_P1       = "AllVariables.ArchiveDaily.Wi2.P1";
		public const string KindAllVariables_ArchiveDaily_Wi2_P2       = "AllVariables.ArchiveDaily.Wi2.P2";
		public const string KindAllVariables_ArchiveDaily_Wi2_Mg       = "AllVariables.ArchiveDaily.Wi2.Mg";
		public const string KindAllVariables_ArchiveDaily_Wi2_Qo       = "AllVariables.ArchiveDaily.Wi2.Qo";
		public const string KindAllVariables_ArchiveDaily_Wi2_Qg       = "AllVariables.ArchiveDaily.Wi2.Qg";
		public const string KindAllVariables_ArchiveDaily_Wi2_dt       = "AllVariables.ArchiveDaily.Wi2.dt";
		public const string KindAllVariables_ArchiveDaily_Wi2_tx       = "AllVariables.ArchiveDaily.Wi2.tx";
		public const string KindAllVariables_ArchiveDaily_Wi2_ta       = "AllVariables.ArchiveDaily.Wi2.ta";
		public const string KindAllVariables_ArchiveDaily_Wi2_NS       = "AllVariables.ArchiveDaily.Wi2.NS";
		public const string KindAllVariables_ArchiveDaily_Wi2_BHP      = "AllVariables.ArchiveDaily.Wi2.BHP";
		public const string KindAllVariables_ArchiveDaily_Wi2_BOC      = "AllVariables.ArchiveDaily.Wi2.BOC";
		public const string KindAllVariables_ArchiveDaily_Wi2_Tnopwr   = "AllVariables.ArchiveDaily.Wi2.Tnopwr";
		public const string KindAllVariables_ArchiveDaily_Wi2_Gmin     = "AllVariables.ArchiveDaily.Wi2.Gmin";
		public const string KindAllVariables_ArchiveDaily_Wi2_Gmax     = "AllVariables.ArchiveDaily.Wi2.Gmax";
		public const string KindAllVariables_ArchiveDaily_Wi2_Tavar    = "AllVariables.ArchiveDaily.Wi2.Tavar";
        public const string KindAllVariables_ArchiveDaily_Wi2_2grad    = "AllVariables.ArchiveDaily.Wi2.2grad";
		/// <summary>
		/// ArchiveMonth section, with the same 27/26 leaf layout as ArchiveHour and ArchiveDaily.
		/// None of the three archive section values is a prefix of another, because they differ
		/// right after "Archive".
		/// </summary>
		public const string KindAllVariables_ArchiveMonth              = "AllVariables.ArchiveMonth";
		public const string KindAllVariables_ArchiveMonth_Wi1          = "AllVariables.ArchiveMonth.Wi1";
		public const string KindAllVariables_ArchiveMonth_Wi1_t1       = "AllVariables.ArchiveMonth.Wi1.t1";
		public const string KindAllVariables_ArchiveMonth_Wi1_t2       = "AllVariables.ArchiveMonth.Wi1.t2";
		public const string KindAllVariables_ArchiveMonth_Wi1_t3       = "AllVariables.ArchiveMonth.Wi1.t3";
		public const string KindAllVariables_ArchiveMonth_Wi1_V1       = "AllVariables.ArchiveMonth.Wi1.V1";
		public const string KindAllVariables_ArchiveMonth_Wi1_V2       = "AllVariables.ArchiveMonth.Wi1.V2";
		public const string KindAllVariables_ArchiveMonth_Wi1_V3       = "AllVariables.ArchiveMonth.Wi1.V3";
		public const string KindAllVariables_ArchiveMonth_Wi1_DI       = "AllVariables.ArchiveMonth.Wi1.DI";
		public const string KindAllVariables_ArchiveMonth_Wi1_M1       = "AllVariables.ArchiveMonth.Wi1.M1";
		public const string KindAllVariables_ArchiveMonth_Wi1_M2       = "AllVariables.ArchiveMonth.Wi1.M2";
		public const string KindAllVariables_ArchiveMonth_Wi1_M3       = "AllVariables.ArchiveMonth.Wi1.M3";
		public const string KindAllVariables_ArchiveMonth_Wi1_P1       = "AllVariables.ArchiveMonth.Wi1.P1";
		public const string KindAllVariables_ArchiveMonth_Wi1_P2       = "AllVariables.ArchiveMonth.Wi1.P2";
		public const string KindAllVariables_ArchiveMonth_Wi1_P3       = "AllVariables.ArchiveMonth.Wi1.P3";
		public const string KindAllVariables_ArchiveMonth_Wi1_Mg       = "AllVariables.ArchiveMonth.Wi1.Mg";
		public const string KindAllVariables_ArchiveMonth_Wi1_Qo       = "AllVariables.ArchiveMonth.Wi1.Qo";
		public const string KindAllVariables_ArchiveMonth_Wi1_Qg       = "AllVariables.ArchiveMonth.Wi1.Qg";
		public const string KindAllVariables_ArchiveMonth_Wi1_dt       = "AllVariables.ArchiveMonth.Wi1.dt";
		public const string KindAllVariables_ArchiveMonth_Wi1_tx       = "AllVariables.ArchiveMonth.Wi1.tx";
		public const string KindAllVariables_ArchiveMonth_Wi1_ta       = "AllVariables.ArchiveMonth.Wi1.ta";
		public const string KindAllVariables_ArchiveMonth_Wi1_NS       = "AllVariables.ArchiveMonth.Wi1.NS";
		public const string KindAllVariables_ArchiveMonth_Wi1_BHP      = "AllVariables.ArchiveMonth.Wi1.BHP";
		public const string KindAllVariables_ArchiveMonth_Wi1_BOC      = "AllVariables.ArchiveMonth.Wi1.BOC";
		public const string KindAllVariables_ArchiveMonth_Wi1_Tnopwr   = "AllVariables.ArchiveMonth.Wi1.Tnopwr";
		public const string KindAllVariables_ArchiveMonth_Wi1_Gmin     = "AllVariables.ArchiveMonth.Wi1.Gmin";
		public const string KindAllVariables_ArchiveMonth_Wi1_Gmax     = "AllVariables.ArchiveMonth.Wi1.Gmax";
		public const string KindAllVariables_ArchiveMonth_Wi1_Tavar    = "AllVariables.ArchiveMonth.Wi1.Tavar";
		public const string KindAllVariables_ArchiveMonth_Wi1_2grad    = "AllVariables.ArchiveMonth.Wi1.2grad";
		/// <summary>
		/// Wi2 group of ArchiveMonth. As in the other archive sections, it ends the P run at P2.
		/// </summary>
		public const string KindAllVariables_ArchiveMonth_Wi2          = "AllVariables.ArchiveMonth.Wi2";
		public const string KindAllVariables_ArchiveMonth_Wi2_t1       = "AllVariables.ArchiveMonth.Wi2.t1";
		public const string KindAllVariables_ArchiveMonth_Wi2_t2       = "AllVariables.ArchiveMonth.Wi2.t2";
		public const string KindAllVariables_ArchiveMonth_Wi2_t3       = "AllVariables.ArchiveMonth.Wi2.t3";
		public const string KindAllVariables_ArchiveMonth_Wi2_V1       = "AllVariables.ArchiveMonth.Wi2.V1";
		public const string KindAllVariables_ArchiveMonth_Wi2_V2       = "AllVariables.ArchiveMonth.Wi2.V2";
		public const string KindAllVariables_ArchiveMonth_Wi2_V3       = "AllVariables.ArchiveMonth.Wi2.V3";
		public const string KindAllVariables_ArchiveMonth_Wi2_DI       = "AllVariables.ArchiveMonth.Wi2.DI";
		public const string KindAllVariables_ArchiveMonth_Wi2_M1       = "AllVariables.ArchiveMonth.Wi2.M1";
		public const string KindAllVariables_ArchiveMonth_Wi2_M2       = "AllVariables.ArchiveMonth.Wi2.M2";
		public const string KindAllVariables_ArchiveMonth_Wi2_M3       = "AllVariables.ArchiveMonth.Wi2.M3";
		public const string KindAllVariables_ArchiveMonth_Wi2_P1       = "AllVariables.ArchiveMonth.Wi2.P1";
		public const string KindAllVariables_ArchiveMonth_Wi2_P2       = "AllVariables.ArchiveMonth.Wi2.P2";
		public const string KindAllVariables_ArchiveMonth_Wi2_Mg       = "AllVariables.ArchiveMonth.Wi2.Mg";
		public const string KindAllVariables_ArchiveMonth_Wi2_Qo       = "AllVariables.ArchiveMonth.Wi2.Qo";
		public const string KindAllVariables_ArchiveMonth_Wi2_Qg       = "AllVariables.ArchiveMonth.Wi2.Qg";
		public const string KindAllVariables_ArchiveMonth_Wi2_dt       = "AllVariables.ArchiveMonth.Wi2.dt";
		public const string KindAllVariables_ArchiveMonth_Wi2_tx       = "AllVariables.ArchiveMonth.Wi2.tx";
		public const string KindAllVariables_ArchiveMonth_Wi2_ta       = "AllVariables.ArchiveMonth.Wi2.ta";
		public const string KindAllVariables_ArchiveMonth_Wi2_NS       = "AllVariables.ArchiveMonth.Wi2.NS";
		public const string KindAllVariables_ArchiveMonth_Wi2_BHP      = "AllVariables.ArchiveMonth.Wi2.BHP";
		public const string KindAllVariables_ArchiveMonth_Wi2_BOC      = "AllVariables.ArchiveMonth.Wi2.BOC";
		public const string KindAllVariables_ArchiveMonth_Wi2_Tnopwr   = "AllVariables.ArchiveMonth.Wi2.Tnopwr";
		public const string KindAllVariables_ArchiveMonth_Wi2_Gmin     = "AllVariables.ArchiveMonth.Wi2.Gmin";
		public const string KindAllVariables_ArchiveMonth_Wi2_Gmax     = "AllVariables.ArchiveMonth.Wi2.Gmax";
		public const string KindAllVariables_ArchiveMonth_Wi2_Tavar    = "AllVariables.ArchiveMonth.Wi2.Tavar";
		public const string KindAllVariables_ArchiveMonth_Wi2_2grad    = "AllVariables.ArchiveMonth.Wi2.2grad";
		/// <summary>
		/// Itogi section. No other section value is a prefix of it, and it is not a prefix of any
		/// other section, so even a prefix test without the trailing dot selects only this branch.
		/// It must not be confused with CurrentItogi: the two share no prefix beyond the root.
		/// </summary>
		public const string KindAllVariables_Itogi                     = "AllVariables.Itogi";
		/// <summary>
		/// Itogi differs from CurrentItogi in layout. It keeps t1–t3 and P1–P3, so its Wi1 has 27
		/// leaves against 21 there, and a leaf such as t1 exists under Itogi but not under
		/// CurrentItogi.
		/// </summary>
		public const string KindAllVariables_Itogi_Wi1                 = "AllVariables.Itogi.Wi1";
		public const string KindAllVariables_Itogi_Wi1_t1              = "AllVariables.Itogi.Wi1.t1";
		public const string KindAllVariables_Itogi_Wi1_t2              = "AllVariables.Itogi.Wi1.t2";
		public const string KindAllVariables_Itogi_Wi1_t3              = "AllVariables.Itogi.Wi1.t3";
		public const string KindAllVariables_Itogi_Wi1_V1              = "AllVariables.Itogi.Wi1.V1";
		public const string KindAllVariables_Itogi_Wi1_V2              = "AllVariables.Itogi.Wi1.V2";
		public const string KindAllVariables_Itogi_Wi1_V3              = "AllVariables.Itogi.Wi1.V3";
		public const string KindAllVariables_Itogi_Wi1_DI              = "AllVariables.Itogi.Wi1.DI";
		public const string KindAllVariables_Itogi_Wi1_M1              = "AllVariables.Itogi.Wi1.M1";
		public const string KindAllVariables_Itogi_Wi1_M2              = "AllVariables.Itogi.Wi1.M2";
		public const string KindAllVariables_Itogi_Wi1_M3              = "AllVariables.Itogi.Wi1.M3";
		public const string KindAllVariables_Itogi_Wi1_P1              = "AllVariables.Itogi.Wi1.P1";
		public const string KindAllVariables_Itogi_Wi1_P2              = "AllVariables.Itogi.Wi1.P2";
		public const string KindAllVariables_Itogi_Wi1_P3              = "AllVariables.Itogi.Wi1.P3";
		public const string KindAllVariables_Itogi_Wi1_Mg              = "AllVariables.Itogi.Wi1.Mg";
		public const string KindAllVariables_Itogi_Wi1_Qo              = "AllVariables.Itogi.Wi1.Qo";
		public const string KindAllVariables_Itogi_Wi1_Qg              = "AllVariables.Itogi.Wi1.Qg";
		public const string KindAllVariables_Itogi_Wi1_dt              = "AllVariables.Itogi.Wi1.dt";
		public const string KindAllVariables_Itogi_Wi1_tx              = "AllVariables.Itogi.Wi1.tx";
		public const string KindAllVariables_Itogi_Wi1_ta              = "AllVariables.Itogi.Wi1.ta";
		public const string KindAllVariables_Itogi_Wi1_NS              = "AllVariables.Itogi.Wi1.NS";
		public const string KindAllVariables_Itogi_Wi1_BHP             = "AllVariables.Itogi.Wi1.BHP";
		public const string KindAllVariables_Itogi_Wi1_BOC             = "AllVariables.Itogi.Wi1.BOC";
		public const string KindAllVariables_Itogi_Wi1_Tnopwr          = "AllVariables.Itogi.Wi1.Tnopwr";
		public const string KindAllVariables_Itogi_Wi1_Gmin            = "AllVariables.Itogi.Wi1.Gmin";
		public const string KindAllVariables_Itogi_Wi1_Gmax            = "AllVariables.Itogi.Wi1.Gmax";
		public const string KindAllVariables_Itogi_Wi1_Tavar           = "AllVariables.Itogi.Wi1.Tavar";
		public const string KindAllVariables_Itogi_Wi1_2grad           = "AllVariables.Itogi.Wi1.2grad";
		/// <summary>
		/// Wi2 group of Itogi, with 26 leaves: the Itogi Wi1 list without P3.
		/// </summary>
		public const string KindAllVariables_Itogi_Wi2                 = "AllVariables.Itogi.Wi2";
		public const string KindAllVariables_Itogi_Wi2_t1              = "AllVariables.Itogi.Wi2.t1";
		public const string KindAllVariables_Itogi_Wi2_t2              = "AllVariables.Itogi.Wi2.t2";
		public const string KindAllVariables_Itogi_Wi2_t3              = "AllVariables.Itogi.Wi2.t3";
		public const string KindAllVariables_Itogi_Wi2_V1              = "AllVariables.Itogi.Wi2.V1";
		public const string KindAllVariables_Itogi_Wi2_V2              = "AllVariables.Itogi.Wi2.V2";
		public const string KindAllVariables_Itogi_Wi2_V3              = "AllVariables.Itogi.Wi2.V3";
		public const string KindAllVariables_Itogi_Wi2_DI              = "AllVariables.Itogi.Wi2.DI";
		public const string KindAllVariables_Itogi_Wi2_M1              = "AllVariables.Itogi.Wi2.M1";
		public const string KindAllVariables_Itogi_Wi2_M2              = "AllVariables.Itogi.Wi2.M2";
		public const string KindAllVariables_Itogi_Wi2_M3              = "AllVariables.Itogi.Wi2.M3";
		public const string KindAllVariables_Itogi_Wi2_P1              = "AllVariables.Itogi.Wi2.P1";
		public const string KindAllVariables_Itogi_Wi2_P2              = "AllVariables.Itogi.Wi2.P2";
		public const string KindAllVariables_Itogi_Wi2_Mg              = "AllVariables.Itogi.Wi2.Mg";
		public const string KindAllVariables_Itogi_Wi2_Qo              = "AllVariables.Itogi.Wi2.Qo";
		public const string KindAllVariables_Itogi_Wi2_Qg              = "AllVariables.Itogi.Wi2.Qg";
		public const string KindAllVariables_Itogi_Wi2_dt              = "AllVariables.Itogi.Wi2.dt";
		public const string KindAllVariables_Itogi_Wi2_tx              = "AllVariables.Itogi.Wi2.tx";
		public const string KindAllVariables_Itogi_Wi2_ta              = "AllVariables.Itogi.Wi2.ta";
		public const string KindAllVariables_Itogi_Wi2_NS              = "AllVariables.Itogi.Wi2.NS";
		public const string KindAllVariables_Itogi_Wi2_BHP             = "AllVariables.Itogi.Wi2.BHP";
		public const string KindAllVariables_Itogi_Wi2_BOC             = "AllVariables.Itogi.Wi2.BOC";
		public const string KindAllVariables_Itogi_Wi2_Tnopwr          = "AllVariables.Itogi.Wi2.Tnopwr";
		public const string KindAllVariables_Itogi_Wi2_Gmin            = "AllVariables.Itogi.Wi2.Gmin";
		public const string KindAllVariables_Itogi_Wi2_Gmax            = "AllVariables.Itogi.Wi2.Gmax";
		public const string KindAllVariables_Itogi_Wi2_Tavar           = "AllVariables.Itogi.Wi2.Tavar";
        /// <summary>
        /// Last leaf of the last Wi group. Every Wi-grouped key in the class comes before this
        /// line, and only Common follows.
        /// </summary>
        public const string KindAllVariables_Itogi_Wi2_2grad           = "AllVariables.Itogi.Wi2.2grad";

        /// <summary>
        /// Common section key. No Wi1 or Wi2 groups and no leaves sit under it in this class, so it
        /// is the only section constant that is also an end point of the tree. Its value is not a
        /// prefix of any other value here.
        /// </summary>
        public const string KindAllVariables_Common                    = "AllVariables.Common";
    }
}
