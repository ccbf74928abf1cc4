/*
 * Checks that XMLSettings turns its XML file into typed values and back: defaults written by Save,
 * setters that change existing tags, enums read from names or digits, numbers written with a
 * period under any culture, and failures that land in lastError while getters return a fallback.
 * Files go in the temp folder. The Edited helper saves the defaults, rewrites the text with a
 * given function and loads the result, so a test can plant values by hand.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Configuration;
using Xunit;
using static Lumenera.USB.dll;

namespace Snapshots.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DefaultsSavedThenLoadedReadBackTyped()
        {
            // GetTempFileName creates an empty file; Save overwrites it with the default document,
            // which the file constructor then reads.
            string file = Path.GetTempFileName();
            Assert.True(new XMLSettings().Save(file));
            XMLSettings settings = new XMLSettings(file);
            // 0x1c8 is 456; the next test shows the model is stored as the hex text 01C8.
            Assert.Equal(0x1c8, settings.cameraModel);
            Assert.Equal(XMLSettings.ImageType.TIFF, settings.imageFileType);
            Assert.True(settings.imageCounting);
            Assert.Equal(640, settings.snapshotWidth);
            Assert.Equal(1.0f, settings.snapshotExposure);
            Assert.Equal(XMLSettings.DataFormat.RAW8, settings.snapshotDataFormat);
            Assert.Equal(LucamCorrectionMatrix.NONE, settings.snapshotCcm);
            Assert.Equal(5000f, settings.snapshotTimeout);
        }

        [Fact]
        public void SettersWriteWhatGettersReadAndSaveKeepsIt()
        {
            string file = Path.GetTempFileName();
            XMLSettings settings = new XMLSettings();
            settings.cameraModel = 456;
            settings.videoBinning = true;
            settings.snapshotCcm = LucamCorrectionMatrix.XENON;
            settings.snapshotDataFormat = XMLSettings.DataFormat.MONO12;
            settings.Save(file);
            // 456 is written as four upper-case hex digits, 01C8, with its help attribute beside
            // it.
            Assert.Contains("<model help=\"Camera model id in hexadecimal.\">01C8</model>", File.ReadAllText(file));
            XMLSettings loaded = new XMLSettings(file);
            Assert.Equal(456, loaded.cameraModel);
            Assert.True(loaded.videoBinning);
            Assert.Equal(LucamCorrectionMatrix.XENON, loaded.snapshotCcm);
            Assert.Equal(XMLSettings.DataFormat.MONO12, loaded.snapshotDataFormat);
        }

        [Fact]
        public void NumbersKeepTheirPeriodUnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 2.5 as 2,5, so the test checks that the saved gain still reads 2.5 and
            // the default exposure still parses as 1.0.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string file = Path.GetTempFileName();
                XMLSettings settings = new XMLSettings();
                Assert.Equal(1.0f, settings.snapshotExposure);
                settings.videoGain = 2.5f;
                settings.Save(file);
                Assert.Contains(">2.5</gain>", File.ReadAllText(file));
            }
            finally
            {
                // Restored in finally so a failing assert cannot leave later tests running in the
                // German culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FailuresGoToLastErrorAndGettersFallBack()
        {
            // A random folder name makes sure neither the file nor its folder exists.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "none.xml");
            XMLSettings settings = new XMLSettings(missing);
            Assert.NotEqual("", settings.lastError);
            // With no document the getters fall back, to 1 for sampling and to BGR48 for the data
            // format, which is not the RAW8 of the default file.
            Assert.Equal(1, settings.snapshotXSampling);
            Assert.Equal(XMLSettings.DataFormat.BGR48, settings.snapshotDataFormat);
            // The failed lookup leaves its own message, so lastError now names the missing
            // section.
            Assert.Contains("did not find section", settings.lastError);

            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<settings><snapshot><width>320</width></snapshot></settings>");
            settings = new XMLSettings(file);
            Assert.Equal(320, settings.snapshotWidth);
            // A setter changes only a tag that is there.
            settings.snapshotHeight = 200;
            Assert.Contains("has not been found", settings.lastError);
            // The snapshot section has no height tag, so the setter leaves the document unchanged
            // and the getter falls back to 0.
            Assert.Equal(0, settings.snapshotHeight);

            // A new instance built in memory starts with no error; saving into the missing folder
            // fails, returns false and records why.
            settings = new XMLSettings();
            Assert.Equal("", settings.lastError);
            Assert.False(settings.Save(missing));
            Assert.NotEqual("", settings.lastError);
        }

        /// <summary>
        /// Lets a test rewrite the saved default text with a string function and reload it, so
        /// values the setters would never write can be tried.
        /// </summary>
        static XMLSettings Edited(Func<string, string> edit)
        {
            string file = Path.GetTempFileName();
            new XMLSettings().Save(file);
            File.WriteAllText(file, edit(File.ReadAllText(file)));
            return new XMLSettings(file);
        }

        [Fact]
        public void DemosaicingReadsHelpTextNamesAndSetterNames()
        {
            XMLSettings settings = new XMLSettings();
            Assert.Equal(LucamDemosaicMethod.LUCAM_DM_SIMPLE, settings.videoDemosaicing);
            Assert.Equal(LucamDemosaicMethod.LUCAM_DM_SIMPLE, settings.snapshotDemosaicing);
            // Every demosaic method must survive a set and a get on both sections.
            foreach (LucamDemosaicMethod method in Enum.GetValues(typeof(LucamDemosaicMethod)))
            {
                settings.videoDemosaicing = method;
                settings.snapshotDemosaicing = method;
                Assert.Equal(method, settings.videoDemosaicing);
                Assert.Equal(method, settings.snapshotDemosaicing);
            }
            // The video section comes first.
            settings = Edited(xml =>
            {
                // The first >SIMPLE< is the video value, and 8 is the length of >SIMPLE<, so the
                // splice puts >HIGHER< there and turns the later snapshot one into lower-case
                // >high<, which must still read as LUCAM_DM_HIGH.
                int video = xml.IndexOf(">SIMPLE<");
                return xml.Substring(0, video) + ">HIGHER<" + xml.Substring(video + 8).Replace(">SIMPLE<", ">high<");
            });
            Assert.Equal(LucamDemosaicMethod.LUCAM_DM_HIGHER, settings.videoDemosaicing);
            Assert.Equal(LucamDemosaicMethod.LUCAM_DM_HIGH, settings.snapshotDemosaicing);
        }

        [Fact]
        public void ShutterReadsHelpTextDigitsAndSetterNames()
        {
            XMLSettings settings = new XMLSettings();
            Assert.Equal(LucamShutterType.LUCAM_SHUTTER_TYPE_GLOBAL, settings.snapshotShutter);
            settings.snapshotShutter = LucamShutterType.LUCAM_SHUTTER_TYPE_ROLLING;
            Assert.Equal(LucamShutterType.LUCAM_SHUTTER_TYPE_ROLLING, settings.snapshotShutter);
            // In the default text the value after an attribute ending in rolling is 0; changing it
            // to 1 must read back as the rolling shutter.
            settings = Edited(xml => xml.Replace("rolling\">0<", "rolling\">1<"));
            Assert.Equal(LucamShutterType.LUCAM_SHUTTER_TYPE_ROLLING, settings.snapshotShutter);
        }

        [Fact]
        public void DefaultDocumentHelpNamesWhatTheGettersRead()
        {
            string file = Path.GetTempFileName();
            new XMLSettings().Save(file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // burstFrame must appear exactly once, under snapshot.
            Assert.Equal(1, doc.SelectNodes("/settings/snapshot/burstFrame").Count);
            foreach (XmlElement element in doc.SelectNodes("/settings/*/dataformat"))
            {
                string help = element.GetAttribute("help");
                // The text after the [ of the help attribute, with the closing ] trimmed, splits
                // on commas into 13 trimmed names.
                string[] names = help.Substring(help.IndexOf('[') + 1).TrimEnd(']').Split(',').Select(name => name.Trim()).ToArray();
                Assert.Equal(13, names.Length);
                foreach (string name in names)
                {
                    // Each name is written back, saved and reloaded, and the getter for the
                    // element's section must give the enum whose name is that text in upper case.
                    element.InnerText = name;
                    doc.Save(file);
                    XMLSettings settings = new XMLSettings(file);
                    Assert.Equal(name.ToUpper(), element.ParentNode.Name == "video" ? settings.videoDataFormat.ToString() : settings.snapshotDataFormat.ToString());
                }
            }
        }
    }
}
