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

        public static string TranslateOp(SQLOperator uOperator)
        {
            string a = "";
            switch (uOperator)
            {
                case SQLOperator.OEqual:
                    a = "=";
                    break;
                case SQLOperator.ONotEqual:
                    a = "<>";
                    break;
                case SQLOperator.OUpper:
                    a = ">";
                    break;
                case SQLOperator.OLower:
                    a = "<";
                    break;
                case SQLOperator.OUpAndEqual:
                    a = ">=";
                    break;
                case SQLOperator.OLowAndEqual:
                    a = "<=";
                    break;
                case SQLOperator.OLike:
                    a = "like";
                    break;
                case SQLOperator.OLikeLeft:
                    a = "like";
                    break;
                case SQLOperator.OLikeRight:
                    a = "like";
                    break;
                default:
                    a = "=";
                    break;
            }
            return a;
        }
    }
}
