/*
 * Holds the colour that the mod menu's tabs paint their buttons and bars with. The World tab reads
 * it on every update while selected, so a change here shows on its next frame.
 */
using Microsoft.Xna.Framework;

namespace DRARAVAN.CastleMinerZ.UI
{
    public class ModRenderTab
    {
        public static Color MenuColor = new Color(255, 0, 0);
    }
}
