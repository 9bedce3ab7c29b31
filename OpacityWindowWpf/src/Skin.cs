using System.Windows.Media;

namespace OpacityWindowWpf
{
    public static class Skin
    {
        public static Color TextColor = Colors.White;
        public static Color TextColorStress = Color.FromRgb(244, 107, 28);//orange2;
    }
}
