// Stand-in for the third-party skin renderer Sunisoft.IrisSkin.SkinEngine, which no package registry serves.
// It holds the members that UserMain sets and draws nothing: the forms keep their plain look.
using System.ComponentModel;
using System.Drawing;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public bool __DrawButtonFocusRectangle { get; set; }
        public Color DisabledButtonTextColor { get; set; }
        public Color DisabledMenuFontColor { get; set; }
        public Color InactiveCaptionColor { get; set; }
        public string SerialNumber { get; set; }
        public string SkinFile { get; set; }
    }
}
