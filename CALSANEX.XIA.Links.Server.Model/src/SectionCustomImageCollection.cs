using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents a collection of section custom images that require processing
    /// </summary>
    [Serializable]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class SectionCustomImageCollection : Collection<SectionCustomImage>
    {
        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the SectionCustomImageCollection object
        /// </summary>
        public SectionCustomImageCollection() : base(new List<SectionCustomImage>()) { }

        #endregion

        #region Public Methods
        
        /// <summary>
        ///   Adds a new custom image to the collection
        /// </summary>
        /// <param name="identifier">Unique section identifier</param>
        /// <param name="imageData">Custom image (may be null)</param>
        public void Add(Guid identifier, byte[] imageData)
        {
            // At most one image per identifier: an existing entry is dropped before the new one is
            // added.
            if (this.Exists(identifier))
                this.Remove(identifier);

            // Null image data therefore removes any existing image for the identifier and adds
            // nothing.
            if (imageData == null)
                return;

            SectionCustomImage sectionCustomImage = new SectionCustomImage();
            sectionCustomImage.Identifier = identifier;
            sectionCustomImage.ImageData = imageData;

            this.Add(sectionCustomImage);
        }

        #region Finder

        /// <summary>
        ///   Finds a custom image based on its unique identifier
        /// </summary>
        public SectionCustomImage this[Guid identifier]
        {
            // Returns null when the identifier is not present.
            get { return this.FindByIdentifier(identifier); }
        }

        /// <summary>
        ///   Finds a custom image based on its local identifier
        /// </summary>
        public SectionCustomImage FindByIdentifier(Guid identifier)
        {
            // The cast holds because the constructor always wraps a List. Returns null when no
            // entry matches; first match wins.
            return ((List<SectionCustomImage>)this.Items).Find(delegate(SectionCustomImage sectionCustomImage) { return (sectionCustomImage.Identifier == identifier); });
        }

        #endregion

        /// <summary>
        ///   Determines if a custom image exists in this collection
        /// </summary>
        /// <param name="identifier">Unique section identifier</param>
        /// <returns>Exists</returns>
        public bool Exists(Guid identifier)
        {
            return this.FindByIdentifier(identifier) != null;
        }

        /// <summary>
        ///   Removes a previous defined section custom image configuration
        /// </summary>
        /// <param name="identifier">Unique section identifier</param>
        public void Remove(Guid identifier)
        {
            // Removes the first entry with this identifier.
            this.Remove(this.FindByIdentifier(identifier));
        }
        #endregion
    }
}
