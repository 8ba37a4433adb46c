/*
 * A tab control that colours its pages white, can enable or disable all page content at once,
 * moves focus to the first control on the selected page, and copies the selected page's help
 * keyword from the HelpProvider onto itself and its form. On creation it runs page colouring, then
 * focus, then help setup, then the base handler. Selection changes rerun help setup and clicks
 * rerun focus. Help setup failures are logged through DiagnosticsSupport instead of being thrown.
 */
using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {

   [ToolboxBitmap(typeof(TabControl))]
   public class AdvancedTabControl : TabControl {

      #region Constructors

      public AdvancedTabControl() : base() {
         this.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged);
         this.Click += new EventHandler(TabControl_Click);
      }
      #endregion

      #region Overrides

      protected override void OnCreateControl() {
         // Logs a warning when TabStop is off; creation still goes on.
         if (!this.TabStop) { DiagnosticsSupport.Log(Resources.AdvancedTabControl.NotTabStopWarning); }
         SetTabPageBackgrounds();
         FocusFirstControl();
         SetTabControlHelpKeyword();
         base.OnCreateControl();
      }

      private void SetTabPageBackgrounds() {
         // Only pages present at creation are coloured.
         foreach (object obj in this.TabPages) { ((TabPage)obj).BackColor = System.Drawing.Color.White; }
      }

      #endregion

      #region Tab Enablement Management

      private bool _TabsEnabled = true;
      [Description("Determines whether the content of the tabs is enabled.")]
      public bool TabsEnabled {
         get { return _TabsEnabled; }
         set {
            // Applies only to the pages present at the time of the call.
            this.ToggleTabs(value);
            _TabsEnabled = value;
         }
      }

      private void ToggleTabs(bool enabled) {
         foreach (object obj in this.TabPages) { ((TabPage)obj).Enabled = enabled; }
      }

      #endregion

      #region Focus Methods

      private void TabControl_Click(object sender, EventArgs e) {
         this.FocusFirstControl();
      }

      public void FocusFirstControl() {
         // Skipped in the designer, so focus is not moved while editing.
         if (this.DesignMode) { return; }

         TabPage tabPage = this.SelectedTab;
         if (tabPage == null) { return; }

         // Starting from the page, this selects the next tab-stop control in forward order,
         // descending into nested children, without wrapping.
         this.FindForm().SelectNextControl(tabPage, true, true, true, false);

         if (this.SelectedTab.AutoScroll) {
            // A scrolled page is reset to its top-left corner.
            this.SelectedTab.AutoScrollPosition = new Point(0, 0);
         }
      }

      #endregion

      #region Help Management

      private bool _SetTabControlHelpKeywords = true;
      [Description("Determines whether the tab control should automatically set the help for the parent form.")]
      public bool SetTabControlHelpKeywords {
         get { return _SetTabControlHelpKeywords; }
         set { _SetTabControlHelpKeywords = value; }
      }

      /// <summary>
      /// The designer writes this property only when it is off, since true is the default.
      /// </summary>
      private bool ShouldSerializeSetTabControlHelpKeywords() {
         return !this.SetTabControlHelpKeywords;
      }

       /// <summary>
       /// Becomes true after the first successful assignment and then suppresses the navigator
       /// warning.
       /// </summary>
       private bool helpAssigned = false;
      private void TabControl_SelectedIndexChanged(object sender, EventArgs e) {
         this.SetTabControlHelpKeyword();
      }

      private void SetTabControlHelpKeyword() {
         try {
            if (!SetTabControlHelpKeywords) { return; }
            if (TabPages.Count == 0) { return; }

            // Falls back to the first page when no page is selected.
            TabPage tabPage = (SelectedTab != null ? SelectedTab : TabPages[0]);
            Form form = FindForm();
            HelpProvider helpProvider = WindowsFormsSupport.GetHelpProvider(this);

            // A missing form, provider or keyword is thrown only so the catch below logs it.
            if (form == null) { throw new ArgumentException(Resources.AdvancedTabControl.FormNotFoundException); }
            if (helpProvider == null) { throw new ArgumentException(Resources.AdvancedTabControl.HelpProviderNotFoundException); }

            string helpKeyword = helpProvider.GetHelpKeyword(tabPage);
            if (string.IsNullOrEmpty(helpKeyword)) { throw new ArgumentException(Resources.AdvancedTabControl.HelpKeywordNotSpecifiedException); }

            HelpNavigator helpNavigator = helpProvider.GetHelpNavigator(this);
            // Before the first assignment, a navigator other than AssociateIndex is logged as a
            // warning; it is overwritten either way.
            if (!helpAssigned && helpNavigator != HelpNavigator.AssociateIndex) {
               DiagnosticsSupport.Log(Resources.AdvancedTabControl.HelpNavigatorAssignedWarning);
            }

            // The control and its form both get the TopicId navigator and the page's keyword, so
            // help requested on either uses the selected page's topic.
            helpProvider.SetHelpNavigator(this, HelpNavigator.TopicId);
            helpProvider.SetHelpNavigator(form, HelpNavigator.TopicId);
            helpProvider.SetHelpKeyword(this, helpKeyword);
            helpProvider.SetHelpKeyword(form, helpKeyword);
            helpAssigned = true;
         }
         catch (Exception error) {
            // Logs the selected page's name, or "null" when no page is selected.
            string tabIndex = (SelectedTab == null ? "null" : SelectedTab.Name);
            DiagnosticsSupport.Log(string.Format(Resources.AdvancedTabControl.SetTabControlHelpKeywordException, tabIndex, this.Name, error.Message));
         }
      }

      #endregion
   }
}
