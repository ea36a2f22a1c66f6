using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LSACreator.Forms.Controllers;
using LSACreator.Forms.Pages;
using LSACreator.Models.Settings;
using LSACreator.Translators;
using TBS.Forms;
using Xunit;

namespace LSACreator.Tests
{
    public class ResourcesTests
    {
        // Each page as the program creates it (its own constructor call), shown in a navigator.
        private static void Open(Navigator navigator, string name)
        {
            if (name == "MainPage")
                navigator.Controller = new MainController();
            else if (name == "LocalizationPage")
                navigator.Navigate(new LocalizationPage()).Project = new Project(Path.Combine(TestLibrary.TempDirectory(), "P.lsaproj"), true);
            else
                navigator.Navigate(CreatePage(name));
        }

        private static Page CreatePage(string name)
        {
            string directory = TestLibrary.TempDirectory();
            Project project = new Project(Path.Combine(directory, "P.lsaproj"), true);
            CultureInfo[] cultures = { CultureInfo.InvariantCulture, new CultureInfo("de-DE") };
            switch (name)
            {
                case "LoadingPage": return new LoadingPage();
                case "TranslateProcessPage": return new TranslateProcessPage(new TranslateInfo(new TranslateSettings(), new DictionaryTranslatorCreator().CreateTranslator(), new TreeSelection()));
                case "AssemblySettingsPage": return new AssemblySettingsPage(project.AddLibrary(TestLibrary.Create(directory, "PageLib", ("PageLib.Strings", new Dictionary<string, string> { { "A", "a" } }))));
                case "ProjectSettingsPage": return new ProjectSettingsPage(project);
                case "SpreadsheetExportSettingsPage": return new SpreadsheetExportSettingsPage();
                case "SpreadsheetImportSettingsPage": return new SpreadsheetImportSettingsPage();
                case "CopyColumnDataSettingsPage": return new CopyColumnDataSettingsPage(cultures);
                case "DictionaryExportSettingsPage": return new DictionaryExportSettingsPage(cultures);
                case "DictionaryEditorPage": return new DictionaryEditorPage(new Dictionary<string, string> { { "Hello", "Hallo" } });
                case "RegisterProductPage": return new RegisterProductPage();
            }
            throw new ArgumentException(name);
        }

        [Theory]
        [InlineData("MainPage", "CI_NewProject", "New project")]
        [InlineData("LoadingPage", "pictureBox1", "{Width=128, Height=128}")]
        [InlineData("LocalizationPage", "L_RowsCountL", "Rows:")]
        [InlineData("TranslateProcessPage", "L_Caption_Translations", "Translations")]
        [InlineData("AssemblySettingsPage", "L_Caption_KeyFile", "Key file:")]
        [InlineData("ProjectSettingsPage", "L_Caption_ProjectName", "Project name:")]
        [InlineData("SpreadsheetExportSettingsPage", "CB_IncludeCommentColumns", "Include comment columns")]
        [InlineData("SpreadsheetImportSettingsPage", "CB_ReplaceExistingValues", "Replace existing values")]
        [InlineData("CopyColumnDataSettingsPage", "L_Caption_SourceColumn", "Source column:")]
        [InlineData("DictionaryExportSettingsPage", "L_Caption_KeyColumn", "Key column:")]
        [InlineData("DictionaryEditorPage", "L_Caption_SourceValue", "Source")]
        [InlineData("RegisterProductPage", "RB_RegisterUsingCode", "License key")]
        public void Page_OpensWithTheTextsOfItsResx(string page, string control, string text)
        {
            using (Navigator navigator = new Navigator())
            {
                Open(navigator, page);
                navigator.Show();
                Application.DoEvents();

                Control found = navigator.Controls.Find(control, true).Single();
                Assert.Equal(text, found is PictureBox ? found.Size.ToString() : found.Text);
                Assert.True(found.Visible && found.Width > 0 && found.Height > 0);
                navigator.Close();
            }
        }

        [Fact]
        public void StringTablesAndImages_HoldEveryEntryTheirDesignersRead()
        {
            foreach (Type table in new[] { typeof(Names), typeof(ModelNames), typeof(ExceptionNames) })
            {
                foreach (PropertyInfo property in table.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(x => x.PropertyType == typeof(string)))
                    Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), table.Name + "." + property.Name);
            }
            foreach (PropertyInfo property in typeof(Properties.Resources).GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Where(x => x.PropertyType == typeof(Bitmap) || x.PropertyType == typeof(Icon)))
                Assert.NotNull(property.GetValue(null));
        }
    }
}
