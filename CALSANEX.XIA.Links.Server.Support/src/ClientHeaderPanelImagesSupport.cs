/*
 * Stores and loads one PNG header panel image per client, each named by the client identifier, in
 * a single directory. The directory is under App_Data when running inside ASP.NET hosting and next
 * to the executing assembly otherwise. GetCurrentClientHeaderPanelImage reads the current client's
 * file, GetClientHeaderPanelImages reads every valid file, and SetClientHeaderPanelImages replaces
 * the directory's whole contents. The methods share no state except that path, which is recomputed
 * on every access.
 */
namespace CALSANEX.XIA.Links.Server.Support
{
    using CALSANEX.Support;
    using CALSANEX.XIA.Links.Server.Model;
    using CALSANEX.XIA.Links.Server.Support.Resources;
    using System;
    using System.Reflection;
    using System.IO;
    using System.Web.Hosting;

    public class ClientHeaderPanelImagesSupport
    {
        /// <summary>
        /// The path is recomputed on each read; outside hosting it is built from the assembly's
        /// folder, for example "&lt;assembly folder&gt;\Images\ClientHeaderPanelImages".
        /// </summary>
        public static string HeaderPanelImagesDirectoryPath
        {
            get
            {
                if (HostingEnvironment.IsHosted == false)
                    return string.Format(@"{0}\Images\ClientHeaderPanelImages", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                return HostingEnvironment.MapPath("~/App_Data/Images/ClientHeaderPanelImages");
            }
        }
        /// <summary>
        /// Returns null when there are no current client settings or no file for that client, and
        /// reads the file from disk on every call.
        /// </summary>
        public static ClientHeaderPanelImage GetCurrentClientHeaderPanelImage()
        {
            var currentClientSettings = ClientSettingsSupport.GetCurrentClientSettings();

            if (currentClientSettings == null)
                return null;

            // The name uses the same "{0}.png" form that SetClientHeaderPanelImages writes, so a
            // stored image is found only when the identifiers format to the same text.
            string headerPanelImagePath = Path.Combine(ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath, string.Format("{0}.png", currentClientSettings.Identifier));

            if (File.Exists(headerPanelImagePath) == false)
                return null;

            return new ClientHeaderPanelImage
            {
                Identifier = currentClientSettings.Identifier,
                ImageData = File.ReadAllBytes(headerPanelImagePath)
            };
        }

        /// <summary>
        /// A missing directory yields an empty collection rather than null.
        /// </summary>
        public static ClientHeaderPanelImages GetClientHeaderPanelImages()
        {
            DiagnosticsSupport.Log(string.Format(Resources.ClientHeaderPanelImagesSupport.GetClientHeaderPanelImages, ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath));

            ClientHeaderPanelImages clientHeaderPanelImages = new ClientHeaderPanelImages();

            if (Directory.Exists(ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath) == false)
                return clientHeaderPanelImages;

            foreach (var file in Directory.GetFiles(ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath))
            {
                // The GUID check runs before the parse below, so files with other names or
                // extensions are skipped silently instead of making new Guid throw.
                if (StringSupport.Equals(Path.GetExtension(file), ".png") && StringSupport.IsGuid(Path.GetFileNameWithoutExtension(file)))
                {
                    ClientHeaderPanelImage clientHeaderPanelImage = new ClientHeaderPanelImage();
                    clientHeaderPanelImage.Identifier = new Guid(Path.GetFileNameWithoutExtension(file));
                    clientHeaderPanelImage.ImageData = File.ReadAllBytes(file);

                    clientHeaderPanelImages.Items.Add(clientHeaderPanelImage);
                }
            }

            return clientHeaderPanelImages;
        }

        /// <summary>
        /// Every file already in the directory is deleted first, including non-PNG files, so the
        /// given collection becomes the complete set of stored images.
        /// </summary>
        public static void SetClientHeaderPanelImages(ClientHeaderPanelImages clientHeaderPanelImages)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ClientHeaderPanelImagesSupport.SetClientHeaderPanelImages, ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath));

            // CreateDirectory does nothing if the directory exists, and it guarantees that the
            // GetFiles call below does not fail on a missing directory.
            Directory.CreateDirectory(ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath);

            foreach (var file in Directory.GetFiles(ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath))
            {
                File.Delete(file);
            }

            foreach (var clientHeaderPanelImage in clientHeaderPanelImages.Items)
            {
                // An item with null or empty data is not written, and because the old files were
                // deleted, that client ends up with no image.
                if (clientHeaderPanelImage.ImageData == null || clientHeaderPanelImage.ImageData.Length == 0)
                    continue;

                string filePath = Path.Combine(ClientHeaderPanelImagesSupport.HeaderPanelImagesDirectoryPath, string.Format("{0}.png", clientHeaderPanelImage.Identifier));

                DiagnosticsSupport.Log(
                        string.Format(
                                Resources.ClientHeaderPanelImagesSupport.SetClientHeaderPanelImage,
                                filePath
                            )
                    );

                // WriteAllBytes overwrites existing files, so if two items share an identifier,
                // the later one in the collection is the one kept.
                File.WriteAllBytes(filePath, clientHeaderPanelImage.ImageData);
            }
        }
    }
}
