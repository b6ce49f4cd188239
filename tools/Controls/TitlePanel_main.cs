namespace tools.Controls
{
    //带标题面板的主体，接收添加到面板上的所有控件
    public class TitlePanel_main : System.Windows.Forms.Panel
    {
    }
}
