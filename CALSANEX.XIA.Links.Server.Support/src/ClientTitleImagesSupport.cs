/*
 * Keeps one PNG title image per client, named by the client identifier, in a directory under
 * App_Data when hosted or beside the executing assembly otherwise. The three methods read the
 * current client's image, read every image whose name is a GUID, or replace the directory's
 * contents with a new set.
 */
namespace CALSANEX.XIA.Links.Server.Support
{
    using CALSANEX.Support;
    using CALSANEX.XIA.Links.Server.Model;
    using CALSANEX.XIA.Links.Server.Support.Resources;
    using System;
    using System.Web.Hosting;
    using System.Reflection;
    using System.IO;


    public class ClientTitleImagesSupport
    {
        /// <summary>
        /// Outside ASP.NET hosting, the path resolves to "&lt;assembly
        /// folder&gt;\Images\ClientTitleImages".
        /// </summary>
        public static string TitleImagesDirectoryPath
        {
            get
            {
                if (HostingEnvironment.IsHosted == false)
                    return string.Format(@"{0}\Images\ClientTitleImages", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                return HostingEnvironment.MapPath("~/App_Data/Images/ClientTitleImages");
            }
        }
        /// <summary>
        /// Returns null when no client settings are current or when that client has no stored file.
        /// </summary>
        public static ClientTitleImage GetCurrentClientTitleImage()
        {
            var currentClientSettings = ClientSettingsSupport.GetCurrentClientSettings();

            if (currentClientSettings == null)
                return null;

            // The file name must match the "{0}.png" form written by SetClientTitleImages.
            string TitleImagePath = Path.Combine(ClientTitleImagesSupport.TitleImagesDirectoryPath, string.Format("{0}.png", currentClientSettings.Identifier));

            if (File.Exists(TitleImagePath) == false)
                return null;

            return new ClientTitleImage
            {
                Identifier = currentClientSettings.Identifier,
                ImageData = File.ReadAllBytes(TitleImagePath)
            };
        }

        /// <summary>
        /// Logs the directory it scans, and returns an empty collection when the directory does not
        /// exist.
        /// </summary>
        public static ClientTitleImages GetClientTitleImages()
        {
            DiagnosticsSupport.Log(string.Format(Resources.ClientTitleImagesSupport.GetClientTitleImages, ClientTitleImagesSupport.TitleImagesDirectoryPath));

            ClientTitleImages clientTitleImages = new ClientTitleImages();

            if (Directory.Exists(ClientTitleImagesSupport.TitleImagesDirectoryPath) == false)
                return clientTitleImages;

            foreach (var file in Directory.GetFiles(ClientTitleImagesSupport.TitleImagesDirectoryPath))
            {
                // Only files with a .png extension and a GUID as their name are loaded, which
                // keeps the Guid constructor below from throwing.
                if (StringSupport.Equals(Path.GetExtension(file), ".png") && StringSupport.IsGuid(Path.GetFileNameWithoutExtension(file)))
                {
                    ClientTitleImage clientTitleImage = new ClientTitleImage();
                    clientTitleImage.Identifier = new Guid(Path.GetFileNameWithoutExtension(file));
                    clientTitleImage.ImageData = File.ReadAllBytes(file);

                    clientTitleImages.Items.Add(clientTitleImage);
                }
            }

            return clientTitleImages;
        }

        /// <summary>
        /// Replaces the stored images: all existing files are removed before the new ones are
        /// written.
        /// </summary>
        public static void SetClientTitleImages(ClientTitleImages clientTitleImages)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ClientTitleImagesSupport.SetClientTitleImages, ClientTitleImagesSupport.TitleImagesDirectoryPath));

            // Creates the directory when it is missing so that the GetFiles call below can
            // enumerate it.
            Directory.CreateDirectory(ClientTitleImagesSupport.TitleImagesDirectoryPath);

            foreach (var file in Directory.GetFiles(ClientTitleImagesSupport.TitleImagesDirectoryPath))
            {
                File.Delete(file);
            }

            foreach (var clientTitleImage in clientTitleImages.Items)
            {
                // Items without image data are skipped, so their clients are left with no title
                // image.
                if (clientTitleImage.ImageData == null || clientTitleImage.ImageData.Length == 0)
                    continue;

                string filePath = Path.Combine(ClientTitleImagesSupport.TitleImagesDirectoryPath, string.Format("{0}.png", clientTitleImage.Identifier));

                DiagnosticsSupport.Log(
                        string.Format(
                                Resources.ClientTitleImagesSupport.SetClientTitleImage,
                                filePath
                            )
                    );

                // Items with duplicate identifiers overwrite one another, and the last one wins.
                File.WriteAllBytes(filePath, clientTitleImage.ImageData);
            }
        }
    }
}
