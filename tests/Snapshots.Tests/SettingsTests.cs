using System;
using System.IO;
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
            string file = Path.GetTempFileName();
            Assert.True(new XMLSettings().Save(file));
            XMLSettings settings = new XMLSettings(file);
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
            Assert.Contains("<model help=\"Camera model id in hexadecimal.\">01C8</model>", File.ReadAllText(file));
            XMLSettings loaded = new XMLSettings(file);
            Assert.Equal(456, loaded.cameraModel);
            Assert.True(loaded.videoBinning);
            Assert.Equal(LucamCorrectionMatrix.XENON, loaded.snapshotCcm);
            Assert.Equal(XMLSettings.DataFormat.MONO12, loaded.snapshotDataFormat);
        }

        [Fact]
        public void FailuresGoToLastErrorAndGettersFallBack()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "none.xml");
            XMLSettings settings = new XMLSettings(missing);
            Assert.NotEqual("", settings.lastError);
            Assert.Equal(1, settings.snapshotXSampling);
            Assert.Equal(XMLSettings.DataFormat.BGR48, settings.snapshotDataFormat);
            Assert.Contains("did not find section", settings.lastError);

            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<settings><snapshot><width>320</width></snapshot></settings>");
            settings = new XMLSettings(file);
            Assert.Equal(320, settings.snapshotWidth);
            // A setter changes only a tag that is there.
            settings.snapshotHeight = 200;
            Assert.Contains("has not been found", settings.lastError);
            Assert.Equal(0, settings.snapshotHeight);

            settings = new XMLSettings();
            Assert.Equal("", settings.lastError);
            Assert.False(settings.Save(missing));
            Assert.NotEqual("", settings.lastError);
        }
    }
}
