/*
 * Serves and edits the section tree held in SystemConfiguration.Current, plus one optional PNG per
 * section that is stored under App_Data/Custom Section Images and named by the section identifier.
 * Reads filter sections by the caller's effective permissions unless the caller is a system
 * administrator. Edits require an administrator and end by saving the configuration. Sections
 * point to their parent through ParentSectionIdentifier, where Guid.Empty means a top-level
 * section. The move and update checks reject a parent that does not exist, the section itself, or
 * one that IsChildSection ties to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Support.Resources;

namespace CALSANEX.XIA.Links.Server.Support
{
  /// <summary>
  /// XIA Links Sections Support
  /// </summary>
  public class SectionsSupport
  {
    #region Public Methods

    /// <summary>
    /// Gets the sections.
    /// </summary>
    /// <returns></returns>
    public static Sections GetAvailableSections()
    {
      // well known sections
      if (SystemSecurity.IsSystemAdministrator)
      {
        // Administrators get the configured Sections object itself, which holds every section
        // whatever its permissions.
        return SystemConfiguration.Current.Sections;
      }
      else
      {
        // Non-administrators get a new collection, filled by a depth-first walk that starts at the
        // top-level sections (parent Guid.Empty).
        Sections result = new Sections();
        RecurseGetAvailableSections(SystemConfiguration.Current.Sections.Items.FindByParentSectionIdentifier(Guid.Empty), result);
        return result;
      }
    }

    /// <summary>
    /// Recurses the get available sections.
    /// </summary>
    /// <param name="currentSections">The current sections.</param>
    /// <param name="sections">The sections.</param>
    private static void RecurseGetAvailableSections(SectionCollection currentSections, Sections sections)
    {
      foreach (Section item in currentSections)
      {
        // A section the caller has no effective permission for is skipped together with its whole
        // subtree, because recursion only descends from sections that were added. For example,
        // with A→B→C and no permission on B, the result is just A, even if C is permitted.
        if (!SystemConfiguration.Current.GetEffectivePermissions(item).HasPermission)
        {
          continue;
        }

        // Each parent is added before its children, so the result lists the tree in pre-order.
        sections.Items.Add(item);
        RecurseGetAvailableSections(SystemConfiguration.Current.Sections.Items.FindByParentSectionIdentifier(item.Identifier), sections);
      }
    }

    /// <summary>
    /// Gets the available section custom images.
    /// </summary>
    /// <returns></returns>
    public static SectionCustomImages GetAvailableSectionCustomImages()
    {
      // initialize
      SectionCustomImages result = new SectionCustomImages();

      // add all section custom images
      foreach (Section item in GetAvailableSections().Items)
      {
        // Only sections whose image source is Custom have a file, and the list being walked is
        // already permission-filtered by GetAvailableSections.
        if (item.Image.ImageSource != SectionImageSource.Custom)
        {
          continue;
        }

        // add
        string sectionCustomImagePhysicalPath = GetSectionCustomImagePhyscialPath(item);
        // Each section gets its own try block, so a missing or unreadable file is logged and that
        // section is left out rather than failing the whole call. The result can therefore hold
        // fewer entries than there are custom sections.
        try
        {
          if (!File.Exists(sectionCustomImagePhysicalPath))
          {
            // This exception is caught just below; it only serves to route a missing file into the
            // log.
            throw new FileNotFoundException(string.Format(Resources.SectionsSupport.FileNotFoundException, sectionCustomImagePhysicalPath));
          }
          SectionCustomImage sectionCustomImage = new SectionCustomImage();
          sectionCustomImage.Identifier = item.Identifier;
          // The whole file is read into memory and returned as raw bytes, keyed by the section
          // identifier.
          sectionCustomImage.ImageData = File.ReadAllBytes(sectionCustomImagePhysicalPath);
          result.Items.Add(sectionCustomImage);
        }
        catch (Exception ex)
        {
          DiagnosticsSupport.Log(string.Format(Resources.SectionsSupport.GetAvailableSectionCustomImagesException, item.General.DisplayName, item.Identifier, ex.Message));
        }
      }

      // we are done
      return result;
    }

    /// <summary>
    /// Returns the stored image bytes for one section. It returns null when the section does not
    /// use a custom image or its file is missing. An unknown identifier throws and, like any other
    /// failure, ends up wrapped in SectionsSupportException.
    /// </summary>
    public static byte[] GetSectionCustomImage(Guid identifier)
    {
      try
      {
        // try to find
        Section section = SystemConfiguration.Current.Sections.Items.FindByIdentifier(identifier);
        if (section == null)
        {
          throw new ArgumentException(Resources.SectionsSupport.SectionNotFoundException);
        }

        // validate
        if (section.Image.ImageSource != SectionImageSource.Custom)
        {
          return null;
        }
        string path = GetSectionCustomImagePhyscialPath(section);
        if (!File.Exists(path))
        {
          // A missing file is logged but not treated as an error, the same as in
          // GetAvailableSectionCustomImages.
          DiagnosticsSupport.Log(string.Format(Resources.SectionsSupport.CustomImageNotFoundException, path));
          return null;
        }

        // we are done
        return File.ReadAllBytes(path);
      }
      catch (Exception ex)
      {
        throw new SectionsSupportException(string.Format(Resources.SectionsSupport.GetSectionCustomImageException, identifier, ex.Message), ex);
      }
    }

    /// <summary>
    /// Administrator-only. A missing file makes this a silent no-op, which lets UpdateSection call
    /// it for sections that never had an image.
    /// </summary>
    public static void DeleteSectionCustomImage(Guid identifier)
    {
      try
      {
        // validate
        SystemSecurity.ValidateIsSystemAdministrator();

        // exists ?
        string path = GetSectionCustomImagePhyscialPath(identifier);
        if (!File.Exists(path))
        {
          return;
        }

        // delete
        DiagnosticsSupport.Log(string.Format(Resources.SectionsSupport.DeleteSectionCustomImage, path));
        File.Delete(path);
      }
      catch (Exception ex)
      {
        throw new SectionsSupportException(string.Format(Resources.SectionsSupport.DeleteSectionCustomImageException, identifier, ex.Message), ex);
      }
    }

    /// <summary>
    /// Moves the section.
    /// </summary>
    /// <param name="identifier">The identifier.</param>
    /// <param name="newParentSectionIdentifier">The new parent section identifier.</param>
    public static void MoveSection(Guid identifier, Guid newParentSectionIdentifier)
    {
      // Every failure, including the administrator check and the validations below, is rethrown as
      // SectionsSupportException with both identifiers in the message.
      try
      {
        // validate
        SystemSecurity.ValidateIsSystemAdministrator();

        // initialize
        SystemConfiguration systemConfiguration = SystemConfiguration.Current;

        // find it
        Section section = systemConfiguration.Sections.Items.FindByIdentifier(identifier);
        if (section == null)
        {
          throw new ArgumentException(string.Format(Resources.SectionsSupport.SectionNotFoundException, identifier));
        }

        // validate new parent section
        if (newParentSectionIdentifier != Guid.Empty && !systemConfiguration.Sections.Items.Exists(newParentSectionIdentifier))
        {
          // Guid.Empty skips this lookup because it stands for the top level rather than a real
          // section.
          throw new ArgumentException(string.Format(Resources.SectionsSupport.ParentSectionIdentifierNotFoundException, newParentSectionIdentifier));
        }

        // validate move
        if (newParentSectionIdentifier != Guid.Empty && systemConfiguration.Sections.Items.IsChildSection(identifier, newParentSectionIdentifier))
        {
          // Moving a section under one of its own descendants would form a loop with no path to
          // the top level, and the walk from Guid.Empty in GetAvailableSections would never reach
          // it. This check rejects that case through IsChildSection.
          throw new ArgumentException(Resources.SectionsSupport.MoveSectionToChildSectionException);
        }
        if (newParentSectionIdentifier == identifier)
        {
          // A section cannot be its own parent; this case gets its own error message.
          throw new ArgumentException(Resources.SectionsSupport.ParentSectionIdentifierIsIdentifierException);
        }

        // move it
        section.ParentSectionIdentifier = newParentSectionIdentifier;

        // commit
        systemConfiguration.Save();
      }
      catch (Exception ex)
      {
        throw new SectionsSupportException(string.Format(Resources.SectionsSupport.MoveSectionException, identifier, newParentSectionIdentifier, ex.Message), ex);
      }
    }

    /// <summary>
    /// Updates the section.
    /// </summary>
    /// <param name="section">The section.</param>
    /// <param name="customImageData">The custom image data.</param>
    public static void UpdateSection(Section section, byte[] customImageData)
    {
      // validate
      SystemSecurity.ValidateIsSystemAdministrator();

      // initialize
      SystemConfiguration systemConfiguration = SystemConfiguration.Current;

      // validate section
      section.Validate();

      // validate custom image
      if (section.Image.ImageSource == SectionImageSource.Custom && customImageData == null)
      {
        // A custom image source needs bytes, because the image file is rewritten on every update.
        // No try block wraps this method, so these ArgumentExceptions and any save or file error
        // reach the caller unwrapped.
        throw new ArgumentException(Resources.SectionsSupport.CustomImageDataNullException);
      }

      // validate parent section id
      if (section.ParentSectionIdentifier != Guid.Empty && !systemConfiguration.Sections.Items.Exists(section.ParentSectionIdentifier))
      {
        // As in MoveSection, Guid.Empty means top level and skips the lookup.
        throw new ArgumentException(string.Format(Resources.ShortcutsSupport.ParentSectionIdentifierNotFoundException, section.ParentSectionIdentifier));
      }

      // validate move
      if (systemConfiguration.Sections.Items.Exists(section.Identifier) && systemConfiguration.Sections.Items.IsChildSection(section.Identifier, section.ParentSectionIdentifier))
      {
        // The loop check applies only when the section already exists, since a new section has no
        // children yet.
        throw new ArgumentException(Resources.SectionsSupport.MoveSectionToChildSectionException);
      }

      // update it
      if (systemConfiguration.Sections.Items.Exists(section.Identifier))
      {
        // Updating is done as remove-then-add, so one method both creates a section and replaces
        // an existing one by identifier.
        systemConfiguration.Sections.Items.Remove(section.Identifier);
      }
      systemConfiguration.Sections.Items.Add(section);

      // commit
      systemConfiguration.Save();

      // do we need to update our custom image
      if (section.Image.ImageSource != SectionImageSource.Custom)
      {
        // Switching away from a custom image removes any earlier file. DeleteSectionCustomImage
        // repeats the administrator check and ignores a missing file.
        DeleteSectionCustomImage(section.Identifier);
        return;
      }
      // The configuration is saved before the image is written. If this write fails, the section
      // is already marked Custom and later reads report its file as missing. The directory is
      // created on first use.
      EnsureCustomSectionImagesDirectory();
      File.WriteAllBytes(GetSectionCustomImagePhyscialPath(section), customImageData);
    }

    #endregion

    #region Helper Methods

    private static void EnsureCustomSectionImagesDirectory()
    {
      // Starts empty so the error message can still be formatted if MapPath itself throws.
      string path = string.Empty;
      try
      {
        // exists ?
        path = HostingEnvironment.MapPath("~/App_Data/Custom Section Images");
        if (Directory.Exists(path))
        {
          return;
        }

        // create it
        Directory.CreateDirectory(path);
      }
      catch (Exception ex)
      {
        throw new SectionsSupportException(string.Format(Resources.SectionsSupport.EnsureCustomSectionImagesDirectoryException, path, ex.Message), ex);
      }
    }

    private static string GetSectionCustomImagePhyscialPath(Section section)
    {
      return GetSectionCustomImagePhyscialPath(section.Identifier);
    }

    private static string GetSectionCustomImagePhyscialPath(Guid identifier)
    {
      // The file name is the identifier in the default Guid format. For example, section
      // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 maps to ~/App_Data/Custom Section
      // Images/3f2504e0-4f89-11d3-9a0c-0305e82c3301.png, which is then resolved to a physical path
      // through the hosting environment.
      return HostingEnvironment.MapPath(string.Format("~/App_Data/Custom Section Images/{0}.png", identifier));
    }

    #endregion
  }
}
