// Stand-in for a banner (002 takes the core types' assembly from it): its code, and the small
// tableau texture the engine renders from it (one per banner, handed to the caller's action).
using System;
using TaleWorlds.Engine;

namespace TaleWorlds.Core
{
    public class Banner
    {
        private Texture _tableauTextureSmall;

        public Banner(string bannerCode)
        {
            BannerCode = bannerCode;
        }

        public string BannerCode { get; }

        public void GetTableauTextureSmall(Action<Texture> setAction)
        {
            if (_tableauTextureSmall == null)
            {
                _tableauTextureSmall = new Texture("banner_small_" + BannerCode);
            }
            setAction(_tableauTextureSmall);
        }
    }
}
