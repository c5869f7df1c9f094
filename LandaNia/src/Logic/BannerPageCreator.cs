/*
 * Builds the banner page HTML from a resource template. The page points at a temporary copy of the
 * banner with the company logo drawn on it, or at the plain banner when drawing fails. The two
 * CreatePage overloads differ only in whether the logo path comes from preferences or from the
 * caller. The default page hands placement to the preferences' banner with no logo drawing.
 */
using System.IO;
using System.Drawing;
using LandaNia.Data;

namespace LandaNia.Logic
{
    public class BannerPageCreator
    {
        public static string CreatePage(string urlOfBanner, ContentAlignment alignment)
        {
            string html = ResLocator.GetBannerPage();
            string urlOfLogo=LandaniaPreferences.Instance.CompanyLogo.PathToLoadCompanyLogo;
            // The temp file is created on every call and not deleted here; when drawing fails it
            // stays unused and the original banner path is used.
            FileStream fs = new FileStream(Path.GetTempFileName(), FileMode.OpenOrCreate);
            if (LogoOnBannerDrawer.DrawLogoOnBanner(urlOfLogo, urlOfBanner, alignment, fs))
            {
                // fs.Name is the temporary file's path, so the page refers to the file the stream
                // was passed to for drawing.
                html = CustomBanner.PlaceBannerInHTML(html, fs.Name);
            }
            else
            {
                html=CustomBanner.PlaceBannerInHTML(html, urlOfBanner);
            }
            // The stream is closed only after the path is placed, and the file is left on disk for
            // the page to load later.
            fs.Close();
            return html;
        }
        public static string CreatePage(string urlOfBanner, string urlOfLogo, ContentAlignment alignment)
        {
            string html = ResLocator.GetBannerPage();
            FileStream fs = new FileStream(Path.GetTempFileName(), FileMode.OpenOrCreate);
            if (LogoOnBannerDrawer.DrawLogoOnBanner(urlOfLogo, urlOfBanner, alignment, fs))
            {
                html = CustomBanner.PlaceBannerInHTML(html, fs.Name);
            }
            else
            {
                html = CustomBanner.PlaceBannerInHTML(html, urlOfBanner);
            }
            fs.Close();
            return html;
        }

        public static string CreateDefaultPage()
        {
            string html = ResLocator.GetBannerPage();
             html = LandaniaPreferences.Instance.CustomBanner.PlaceBannerInHTML(html);
            return html;

        }
    }
}
