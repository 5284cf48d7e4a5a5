/*
 * Maps spreadsheet column letters to integer column indexes for two Excel libraries. CellExcel
 * counts from 0, as NPOI does, and CellExcelEpplus counts from 1, as EPPlus does, so the same
 * letter is one apart between them. CellExportExcel only re-exposes CellExcel members as
 * constants, so its values always equal CellExcel's.
 */
namespace vBHXH.Utils
{
    /// <summary>Excel column letters as the 0-based column index that NPOI uses.</summary>
    public enum CellExcel
    {
        /// <summary>
        /// Only A is given a value (0), and every later member counts up by one, so Z is 25, AA is
        /// 26 and the last member, BU, is 72. Inserting or reordering a member would shift every
        /// index after it.
        /// </summary>
        A = 0, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, AA, AB, AC, AD, AE, AF, AG, AH, AI, AJ, AK, AL, AM, AN, AO, AP, AQ, AR, AS, AT, AU, AV, AW, AX, AY, AZ, BA, BB, BC, BD, BE, BF, BG, BH, BI, BJ, BK, BL, BM, BN, BO, BP, BQ, BR, BS, BT, BU
    }

    /// <summary>How a template entry's value is written into its cell.</summary>
    public enum CellExcelValueType
    {
        /// <summary>
        /// It is the only member, so its value is 0, the default of the type.
        /// </summary>
        String
    }

    /// <summary>Excel column letters as the 1-based column index that EPPlus uses.</summary>
    public enum CellExcelEpplus
    {
        /// <summary>
        /// Starting at 1 puts each letter one above CellExcel: C is 2 there but 3 here, and the
        /// last member, BJ, is 62. Casting from one enum to the other keeps the number, not the
        /// letter.
        /// </summary>
        A = 1, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, AA, AB, AC, AD, AE, AF, AG, AH, AI, AJ, AK, AL, AM, AN, AO, AP, AQ, AR, AS, AT, AU, AV, AW, AX, AY, AZ, BA, BB, BC, BD, BE, BF, BG, BH, BI, BJ
    }

    /// <summary>
    /// The columns of the exported staff list (ExcelImpSupport, which reads it under the name
    /// CellExcel): the same NPOI column indexes.
    /// </summary>
    public static class CellExportExcel
    {
        /// <summary>
        /// Each constant copies the CellExcel member with the same letter, so a value from either
        /// name works in any NPOI call.
        /// </summary>
        public const CellExcel A = CellExcel.A;
        public const CellExcel B = CellExcel.B;
        public const CellExcel C = CellExcel.C;
        public const CellExcel D = CellExcel.D;
        public const CellExcel E = CellExcel.E;
        public const CellExcel F = CellExcel.F;
        public const CellExcel G = CellExcel.G;
        public const CellExcel H = CellExcel.H;
        public const CellExcel I = CellExcel.I;
        public const CellExcel J = CellExcel.J;
        public const CellExcel K = CellExcel.K;
        public const CellExcel L = CellExcel.L;
        public const CellExcel M = CellExcel.M;
        public const CellExcel N = CellExcel.N;
        public const CellExcel O = CellExcel.O;
        public const CellExcel P = CellExcel.P;
        public const CellExcel Q = CellExcel.Q;
        public const CellExcel R = CellExcel.R;
        public const CellExcel S = CellExcel.S;
        public const CellExcel T = CellExcel.T;
        public const CellExcel U = CellExcel.U;
        public const CellExcel V = CellExcel.V;
        public const CellExcel W = CellExcel.W;
        public const CellExcel X = CellExcel.X;
        public const CellExcel Y = CellExcel.Y;
        public const CellExcel Z = CellExcel.Z;
        /// <summary>
        /// The two-letter names follow CellExcel's order, so AA here is also 26.
        /// </summary>
        public const CellExcel AA = CellExcel.AA;
        public const CellExcel AB = CellExcel.AB;
        public const CellExcel AC = CellExcel.AC;
        public const CellExcel AD = CellExcel.AD;
        public const CellExcel AE = CellExcel.AE;
        public const CellExcel AF = CellExcel.AF;
        public const CellExcel AG = CellExcel.AG;
        public const CellExcel AH = CellExcel.AH;
        public const CellExcel AI = CellExcel.AI;
        public const CellExcel AJ = CellExcel.AJ;
        public const CellExcel AK = CellExcel.AK;
        public const CellExcel AL = CellExcel.AL;
        public const CellExcel AM = CellExcel.AM;
        public const CellExcel AN = CellExcel.AN;
        public const CellExcel AO = CellExcel.AO;
        public const CellExcel AP = CellExcel.AP;
        public const CellExcel AQ = CellExcel.AQ;
        public const CellExcel AR = CellExcel.AR;
        public const CellExcel AS = CellExcel.AS;
        public const CellExcel AT = CellExcel.AT;
        /// <summary>
        /// AU is the last export constant, at index 46; any later column must be reached through
        /// CellExcel itself.
        /// </summary>
        public const CellExcel AU = CellExcel.AU;
    }
}
