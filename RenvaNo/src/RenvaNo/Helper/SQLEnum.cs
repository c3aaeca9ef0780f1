/*
 * Holds the column-kind and comparison-operator enumerations, plus the mapping from an operator to
 * its SQL text that every Field subclass uses.
 */
namespace RenvaNo.Helper
{
    /// <summary>
    /// Dotnet SQL 帮助类
    /// </summary>
    public class SQLEnum
    {
        public enum FieldType
        {
            FString,
            FNumber,
            FDate,
            FBinary
        }

        public enum SQLOperator
        {
            OEqual,     //="="
            ONotEqual,  //="<>"
            OUpper,     //=">"
            OUpAndEqual,//=">="
            OLower,     //="<"
            OLowAndEqual,//="<="
            OLike,      //=%like%
            OLikeLeft,  //=like%
            OLikeRight, //=%like
        }

        /// <summary>
        /// All three like variants map to the same keyword. They differ only in where FieldString
        /// places % around the value. Any value outside the listed cases falls back to "=".
        /// </summary>
        public static string TranslateOp(SQLOperator uOperator)
        {
            string sOp = "";
            switch (uOperator)
            {
                case SQLOperator.OEqual:
                    sOp = "=";
                    break;
                case SQLOperator.ONotEqual:
                    sOp = "<>";
                    break;
                case SQLOperator.OUpper:
                    sOp = ">";
                    break;
                case SQLOperator.OLower:
                    sOp = "<";
                    break;
                case SQLOperator.OUpAndEqual:
                    sOp = ">=";
                    break;
                case SQLOperator.OLowAndEqual:
                    sOp = "<=";
                    break;
                case SQLOperator.OLike:
                    sOp = "like";
                    break;
                case SQLOperator.OLikeLeft:
                    sOp = "like";
                    break;
                case SQLOperator.OLikeRight:
                    sOp = "like";
                    break;
                default:
                    sOp = "=";
                    break;
            }
            return sOp;
        }
    }
}
