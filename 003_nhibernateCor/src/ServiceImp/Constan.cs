/*
 * For each table, the queries come as a select by IdRef, a delete by ID, and deletes by IdRef, by
 * master row or of all rows. The deletes that filter on IdRef or IdMas name their parameter
 * COLNAME_ID ("ID"). Callers therefore set the value under "ID" for those queries and under
 * "IdRef" for the selects.
 */
namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Parameter names and HQL texts of the hs_01DSXNS_dt, hs_01QD52_dt, hs_01QD613_dt,
    /// hs_01XNTHS_dt and hs_02BHKV_dt services. Every query binds its value through the named
    /// parameter (COLNAME_*) that its caller sets.
    /// </summary>
    internal static class Constan
    {
        /// <summary>
        /// Constant concatenation resolves at compile time, so SQL_GETALLByIdRef becomes "from
        /// hs_01DSXNS_dt where IdRef = :IdRef". Changing a COLNAME value changes every query built
        /// from it.
        /// </summary>
        public const string COLNAME_ID = "ID";
        public const string COLNAME_IDREF = "IdRef";
        public const string COLNAME_IDPARENT = "IdParent";

        // hs_01DSXNS_dt
        public const string SQL_GETALLByIdRef = "from hs_01DSXNS_dt where IdRef = :" + COLNAME_IDREF;
        public const string SQL_DelTbHethong = "delete from hs_01DSXNS_dt where ID = :" + COLNAME_ID;
        /// <summary>
        /// Has no parameter and no filter, so executing it removes every hs_01DSXNS_dt row.
        /// </summary>
        public const string SQL_DelDsxns_dtAll = "delete from hs_01DSXNS_dt";
        public const string SQL_DelDsxns_dtByIdref = "delete from hs_01DSXNS_dt where IdRef = :" + COLNAME_ID;

        // hs_01QD52_dt
        public const string SQL_DTHSTTQD2 = "from hs_01QD52_dt where IdRef = :" + COLNAME_IDREF;
        public const string SQL_DELHSTTQD2THEOID = "delete from hs_01QD52_dt where ID = :" + COLNAME_ID;
        public const string SQL_DelHsttQd2ByRef = "delete from hs_01QD52_dt where IdRef = :" + COLNAME_ID;

        // hs_01QD613_dt
        public const string SQL_DTHSTTQD3 = "from hs_01QD613_dt where IdRef = :" + COLNAME_IDREF;
        public const string SQL_DELHSTTQD3THEOID = "delete from hs_01QD613_dt where ID = :" + COLNAME_ID;
        public const string SQL_DELHSTTQD3ALLTHEOIDREF = "delete from hs_01QD613_dt where IdRef = :" + COLNAME_ID;

        // hs_01XNTHS_dt
        public const string SQL_GETALLTb_01hs_XNTHSbyIdref = "from hs_01XNTHS_dt where IdRef = :" + COLNAME_IDREF;
        public const string SQL_DelTb_01hs_XNTHSbyId = "delete from hs_01XNTHS_dt where ID = :" + COLNAME_ID;
        public const string SQL_DelTb_01hs_XNTHSall = "delete from hs_01XNTHS_dt";
        public const string SQL_DelTb_01hs_XNTHSallbyIdref = "delete from hs_01XNTHS_dt where IdRef = :" + COLNAME_ID;

        // hs_02BHKV_dt: the parent (master) row is IdMas
        public const string SQL_DT02BHKVBYIDPARENT = "from hs_02BHKV_dt where IdMas = :" + COLNAME_IDPARENT;
        /// <summary>
        /// Unlike the other selects by IdRef, this one binds through COLNAME_ID, so the caller sets
        /// "ID", not "IdRef".
        /// </summary>
        public const string SQL_DTHSBHKVGETLISTIDREF = "from hs_02BHKV_dt where IdRef = :" + COLNAME_ID;
        public const string SQL_DTHSBHKVDELE = "delete from hs_02BHKV_dt where ID = :" + COLNAME_ID;
        /// <summary>
        /// Filters on IdMas like SQL_DT02BHKVBYIDPARENT but binds through COLNAME_ID, so the caller
        /// sets "ID" rather than "IdParent".
        /// </summary>
        public const string SQL_DELHSBVKVBYIDPARENT = "delete from hs_02BHKV_dt where IdMas = :" + COLNAME_ID;
        public const string SQL_DELHSBVKVBYMAHS = "delete from hs_02BHKV_dt where IdRef = :" + COLNAME_ID;
    }
}
