/*
 * Licence checks of ApplicationInfo and of the build. A licence file signed with a foreign DSA key
 * is refused, both when registered and when found in the program data folder. A code refused by a
 * local license service leaves the freeware state, and the same code with no service running
 * throws a service-unavailable exception. A freeware build over 500 phrases across all libraries
 * fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using LSACreator.Licensing;
using LicenseServiceStandIn;
using TBS;
using TBS.User;
using Xunit;

namespace LSACreator.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void LicenceFileSignedWithAnotherKey_IsRefused_AndProgramStaysFreeware()
        {
            string data = "Professional\nForger Ltd\n";
            byte[] signature;
            // A 1024-bit DSA key generated on the spot signs the type and the name, each followed
            // by a newline.
            using (DSACryptoServiceProvider forger = new DSACryptoServiceProvider(1024))
            {
                signature = forger.SignData(Encoding.UTF8.GetBytes(data));
            }
            XElement forged = new XElement("License",
                new XElement("Type", "Professional"),
                new XElement("RegisteredTo", "Forger Ltd"),
                new XElement("Signature", Convert.ToBase64String(signature)));
            string path = Path.Combine(TestLibrary.TempDirectory(), "License.xml");
            forged.Save(path);

            UserException refused = Assert.Throws<UserException>(() => ApplicationInfo.RegisterLicenseFromFile(path));
            Assert.Equal(ExceptionNames.InvalidLicenseException, refused.Message);
            Assert.True(ApplicationInfo.IsFreewareVersion);
            Assert.Null(ApplicationInfo.GetLocalLicense());

            // The same file laid in the data folder by hand is not taken at start either.
            Directory.CreateDirectory(ApplicationInfo.ProgramDataPath);
            File.Copy(path, Path.Combine(ApplicationInfo.ProgramDataPath, "License.xml"), true);
            // The copied file is removed even when the assertion fails, so the data folder holds
            // no licence afterwards.
            try
            {
                Assert.Null(ApplicationInfo.GetLocalLicense());
            }
            finally
            {
                ApplicationInfo.RemoveLocalLicense();
            }
        }

        [Fact]
        public void RegisteringCode_IsRefusedByService_AndUnavailableWithoutIt()
        {
            using (new LicenseServiceServer(58732))
            {
                UserException refused = Assert.Throws<UserException>(() => ApplicationInfo.RegisterLicenseUsingCode("AAAA-BBBB-CCCC"));
                Assert.Equal(ExceptionNames.InvalidLicenseKeyException, refused.Message);
            }
            Assert.True(ApplicationInfo.IsFreewareVersion);

            // The server was disposed with its using block, so this call finds no service and must
            // throw the unavailable exception, not a refusal.
            Assert.Throws<LicenseServiceUnavailableException>(() => ApplicationInfo.RegisterLicenseUsingCode("AAAA-BBBB-CCCC"));
        }

        /// <summary>
        /// The first library always has 250 phrases. 250 + 250 = 500 builds, while 250 + 251 = 501
        /// is refused, so the limit counts all libraries and allows exactly 500.
        /// </summary>
        [Theory]
        [InlineData(250, true)]
        [InlineData(251, false)]
        public void FreewareBuild_IsRefusedOver500PhrasesOfAllLibraries(int secondLibraryPhrases, bool builds)
        {
            string directory = TestLibrary.TempDirectory();
            Project project = new Project(Path.Combine(directory, "P.lsaproj"), true);
            foreach (var (name, count) in new[] { ("First", 250), ("Second", secondLibraryPhrases) })
            {
                Dictionary<string, string> strings = Enumerable.Range(0, count).ToDictionary(i => "Key" + i, i => "Phrase " + i);
                project.AddLibrary(TestLibrary.Create(Path.Combine(directory, "libs"), name, (name + ".Strings", strings)))
                    .AddLocalization(new System.Globalization.CultureInfo("de-DE"));
            }

            if (builds)
            {
                project.Build();
                // The satellite assembly of the second library lands in the de-DE folder of the
                // build directory.
                Assert.True(File.Exists(Path.Combine(project.BuildDirectory, "de-DE", "Second.resources.dll")));
            }
            else
            {
                UserException refused = Assert.Throws<UserException>(() => project.Build());
                Assert.Equal(ExceptionNames.FreewareLicenseMaximumPhrasesExceptionF.ErrorSafeFormat(500), refused.Message);
                // A refused build creates no build directory at all.
                Assert.False(Directory.Exists(project.BuildDirectory));
            }
        }
    }
}
