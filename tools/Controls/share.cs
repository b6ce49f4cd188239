/*
 * Holds shared state: static fields in a nested struct, readable without any instance, plus one
 * DataSet per struct value.
 */
namespace tools.Controls
{
        using System.Data;

        public class share
        {
            public share()
            {
            }

            public struct Control_share
            {
                public static string ThisClickFormTab;
                /*---------------------------------------面板大小和坐标的相关-------------------------------------*/
                public static int Panel_tab_SizeWidth;
                /// <summary>
                /// Unlike the static fields above, each struct value has its own copy of this
                /// field.
                /// </summary>
                public DataSet CtrDs;
            }
        }
}
