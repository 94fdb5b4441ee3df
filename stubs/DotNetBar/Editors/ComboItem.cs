// Stand-in for the DevComponents DotNetBar control suite (commercial, served by no package registry).
// An entry of ComboBoxEx; it shows and sorts by its Text.
namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
