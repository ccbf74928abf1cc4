/*
 * Keeps camera capture settings in an in-memory XML document and exposes each setting as a typed
 * property. The document has a settings root with camera, digital, video and snapshot sections.
 * The parameterless constructor fills a new document through BuildSchema; the file constructor
 * loads an existing document and does not run BuildSchema. Each setting getter reads element text
 * through readXml and parses it, using a fixed default when the section or tag is missing or
 * empty; each setter formats its value and hands it to writeXml, which can only change an element
 * that already exists. Failures in loading, in lookups and in Save are stored in _ex for lastError
 * and trace instead of being thrown, and nothing reaches disk until Save is called.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Drawing;
using static Lumenera.USB.dll;
 

namespace Configuration
{
    /// <summary>
    /// Holds one XmlDocument per instance, and the properties go to it on every access, so no value
    /// is cached and a setter's change is in the document as soon as it runs.
    /// </summary>
    public class XMLSettings
    {
        #region StandardXmlTags
        /// <summary>
        /// Absolute XPath paths of the four sections under the settings root. readXml and writeXml
        /// select a section with one of these and then the tag relative to it, so the element names
        /// created in BuildSchema must match these paths.
        /// </summary>
        private const String _cam = "/settings/camera";
        private const String _digital = "/settings/digital";
        private const String _video = "/settings/video";
        private const String _snap = "/settings/snapshot";
        #endregion

        #region MemberVariables
        /// <summary>
        /// The only store of settings: every property reads or writes it directly, and Save writes
        /// it out as it stands.
        /// </summary>
        private XmlDocument _doc;
        /// <summary>
        /// The last recorded exception. It starts as an Exception with an empty message so that
        /// lastError gives an empty string before any failure. A successful call does not reset it,
        /// so it can still hold an older failure.
        /// </summary>
        private Exception _ex;
        #endregion


        #region PublicEnumerations
        /// <summary>
        /// Getters match these names against stored text with an upper-cased substring test, trying
        /// them in declaration order and taking the first hit, and setters store the bare name, so
        /// BGR24 is written as "BGR24".
        /// </summary>
        public enum DataFormat
        {
            RAW8,
            RAW10,
            RAW12,
            RAW14,
            RAW16,
            MONO8,
            MONO10,
            MONO12,
            MONO14,
            MONO16,
            BGR24,
            BGR32,
            BGR48
        };

        /// <summary>
        /// Parsed in the same way as DataFormat: a stored "jpeg" upper-cases to "JPEG", which
        /// contains that enum name and selects JPEG.
        /// </summary>
        public enum ImageType
        {
            RAW,
            TIFF,
            JPEG,
            BMP
        }

        #endregion


        #region Class_Constructors
        /// <summary>
        /// Builds a new document that holds every section and tag with its default text, so every
        /// setter has an element to write to.
        /// </summary>
        public XMLSettings()
        {
            _ex = new Exception("");
            _doc = new XmlDocument();
            BuildSchema();
        }

        /// <summary>
        /// Loads settings from a file without running BuildSchema. Only tags present in the file
        /// can be written, and tags absent from it read back as their getters' defaults.
        /// </summary>
        public XMLSettings(String file)
        {
            _ex = new Exception("");
            try
            {
                // The document is created before Load, so when loading fails _doc is still an
                // empty document: reads then give defaults and writes do nothing. The load error
                // stays in lastError only until the next failing lookup replaces it.
                _doc = new XmlDocument();
                _doc.Load(file);
            }
            catch (Exception e)
            {
                _ex = e;
            }
        }
        #endregion


        #region XMLPropertyCamera

        /// <summary>
        /// return the las encountereded error.
        /// </summary>
        public String lastError
        {
            // Message of the stored exception, empty until a failure has been recorded.
            get { return _ex.Message; }
        }
        /// <summary>
        /// return the trace of the error.
        /// </summary>
        public String trace
        {
            // Stack trace of the stored exception. The initial placeholder was never thrown, so
            // this is null until a caught failure is recorded.
            get { return _ex.StackTrace; }
        }
        /// <summary>
        /// Camera model defined in the xml file.
        /// </summary>
        public int cameraModel
        {
            // Stored as hexadecimal text, so "012C" parses to 300. Text that is not plain hex
            // digits, such as one with a leading 0x, makes Int32.Parse throw to the caller,
            // because only the lookup is guarded.
            get
            {
                int model = 0;
                String res = readXml(_cam, "model");
                if (!String.IsNullOrEmpty(res))
                {
                    model = Int32.Parse(res, System.Globalization.NumberStyles.HexNumber);
                }
                return model;
            }
            // Writes at least four upper-case hex digits: 300 becomes "012C" and 70000 becomes
            // "11170", and the getter reads both back.
            set { writeXml(_cam, "model", value.ToString("X4")); }
        }
        /// <summary>
        /// User image folder
        /// </summary>
        public String imageFolder
        {
            // Returns the text unchanged. It is null when the section or tag is missing and an
            // empty string when the element has no text.
            get { return readXml(_cam, "imageFolder"); }
            // Like every setter here, it ignores the bool from writeXml, so a missing tag leaves
            // the document unchanged and the reason can only be seen through lastError.
            set { writeXml(_cam, "imageFolder", value); }
        }
        /// <summary>
        /// User base image file.
        /// </summary>
        public String imageFile
        {
            // Same lookup as imageFolder, so callers get null rather than an empty string when the
            // tag cannot be found.
            get { return readXml(_cam, "imageFile"); }
            set { writeXml(_cam, "imageFile", value); }
        }
        /// <summary>
        /// incremental image count.
        /// </summary>
        public bool imageCounting
        {
            // True when the text contains "enable" in any case, so "Enabled" reads as true.
            // "disable" does not contain that word and reads false, as do missing text and any
            // other word.
            get
            {
                String test = readXml(_cam, "imageCounting");
                if (!String.IsNullOrEmpty(test) && test.ToLower().Contains("enable"))
                {
                    return true;
                }
                return false;
            }
            // Writes only the two words that the getter tells apart.
            set
            {
                if (value == true)
                {
                    writeXml(_cam, "imageCounting", "enable");
                }
                else
                {
                    writeXml(_cam, "imageCounting", "disable");
                }
            }
        }
        /// <summary>
        /// Image type RAW, TIFF, JPEG ,BMP
        /// </summary>
        public ImageType imageFileType
        {
            // Defaults to TIFF when the text is missing or contains no enum name. Names are tried
            // in declaration order and the first one found wins, so "raw" upper-cases to "RAW" and
            // gives RAW.
            get
            {
                ImageType type = ImageType.TIFF;
                String str = readXml(_cam, "imageType");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(ImageType));
                    foreach (ImageType val in arr)
                    {
                        if (str.ToUpper().Contains(val.ToString()))
                        {
                            type = val;
                            break;
                        }
                    }
                }
                return type;
            }
            // Writes the upper-case enum name, such as "JPEG", while BuildSchema writes a
            // lower-case default; the getter upper-cases before matching, so both forms read the
            // same.
            set { writeXml(_cam, "imageType", value.ToString()); }
        }
        /// <summary>
        /// Number of images to capture for snapshot.
        /// </summary>
        public int imageNumber
        {
            // Missing or empty text gives 1. Otherwise Convert.ToInt32 needs a whole number in the
            // current culture, so text such as "2.5" throws FormatException out of the getter.
            get
            {
                int numb = 1;
                String str = readXml(_cam, "imageNumber");
                if (!String.IsNullOrEmpty(str))
                {
                    numb = Convert.ToInt32(str);
                }
                return numb;
            }
            set { writeXml(_cam, "imageNumber", value.ToString()); }
        }
        #endregion

        #region XMLPropertyDigital

        /// <summary>
        /// Digital gamma
        /// </summary>
        public float gamma
        {
            // Missing or empty text gives 1.0, matching BuildSchema's default of "1". Text that
            // does not parse makes Convert.ToSingle throw, because only the lookup in readXml is
            // guarded.
            get
            {
                float val = 1.0f;
                String str = readXml(_digital, "gamma");
                if (!String.IsNullOrEmpty(str))
                {
                    // Read and written with a period as the decimal separator, as in the defaults,
                    // whatever the current culture.
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            // No range check is made, so a negative or very large gamma is stored like any other
            // value.
            set { writeXml(_digital, "gamma", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Digital brightness
        /// </summary>
        public float brightness
        {
            // Defaults to 0.0 when missing, unlike gamma and saturation, which default to 1.0;
            // this agrees with BuildSchema's "0".
            get
            {
                float val = 0.0f;
                String str = readXml(_digital, "brightness");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_digital, "brightness", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Digital constrast.
        /// </summary>
        public float contrast
        {
            // The invariant culture treats a comma as a group separator, so text written as "0,5"
            // is read as 5, not as one half.
            get
            {
                float val = 0.0f;
                String str = readXml(_digital, "contrast");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_digital, "contrast", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Digital Hue
        /// </summary>
        public float hue
        {
            // Missing or empty text gives 0.0. No range is enforced on read or on write, so any
            // float text is accepted.
            get
            {
                float val = 0.0f;
                String str = readXml(_digital, "hue");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_digital, "hue", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Digital Saturation
        /// </summary>
        public float saturation
        {
            // Defaults to 1.0 when missing, agreeing with BuildSchema's "1".
            get
            {
                float val = 1.0f;
                String str = readXml(_digital, "saturation");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_digital, "saturation", value.ToString(CultureInfo.InvariantCulture)); }
        }
        #endregion

        #region XMLPropertyVideo

        /// <summary>
        /// Video exposure
        /// </summary>
        public float videoExposure
        {
            // Missing text gives 0.0, which differs from BuildSchema's "1.0": the schema value
            // only applies while the tag exists and holds text.
            get
            {
                float val = 0.0f;
                String str = readXml(_video, "exposure");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "exposure", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Video Gain
        /// </summary>
        public float videoGain
        {
            // Missing text gives 0.0, while the schema writes "1" as the analog gain default.
            get
            {
                float val = 0.0f;
                String str = readXml(_video, "gain");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gain", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Video frame rate
        /// </summary>
        public float videoFrameRate
        {
            // Missing text gives 0.0, while BuildSchema writes "50".
            get
            {
                float val = 0.0f;
                String str = readXml(_video, "frameRate");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "frameRate", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Video Dataformat
        /// </summary>
        public DataFormat videoDataFormat
        {
            // Missing or unmatched text gives BGR48, not the schema default RAW8. As an example,
            // "raw10" upper-cases to "RAW10", which does not contain "RAW8", so RAW8 is skipped
            // and RAW10 is taken as the next name tried.
            get
            {
                DataFormat df = DataFormat.BGR48;
                String str = readXml(_video, "dataformat");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(DataFormat));
                    foreach (DataFormat val in arr)
                    {
                        if (str.ToUpper().Contains(val.ToString()))
                        {
                            df = val;
                            break;
                        }
                    }
                }
                return df;
            }
            // Stores the enum name, such as "MONO12", which the getter's substring test then
            // finds.
            set { writeXml(_video, "dataformat", value.ToString()); }
        }

        /// <summary>
        /// Video Width
        /// </summary>
        public int videoWidth
        {
            // Missing text gives 0, while the schema default is 640; no check against the offset
            // or the other dimension is made here.
            get
            {
                int out_value = 0;
                String str = readXml(_video, "width");
                if (!String.IsNullOrEmpty(str))
                {
                    out_value = Convert.ToInt32(str);
                }
                return out_value;
            }
            set { writeXml(_video, "width", value.ToString()); }
        }

        /// <summary>
        /// Video Height
        /// </summary>
        public int videoHeight
        {
            // Returns 0 for missing or empty text. Otherwise the whole text must be an integer, or
            // Convert.ToInt32 throws.
            get
            {
                String str = readXml(_video, "height");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 0;
            }
            set { writeXml(_video, "height", value.ToString()); }
        }

        /// <summary>
        /// Video x offset.
        /// </summary>
        public int videoX
        {
            // The offset defaults to 0 when missing, the same as BuildSchema, and negative text is
            // returned as it is.
            get
            {
                String str = readXml(_video, "x");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 0;
            }
            set { writeXml(_video, "x", value.ToString()); }
        }

        /// <summary>
        /// Video y offset
        /// </summary>
        public int videoY
        {
            // Same rules as videoX: 0 when missing, and an exception for text that is not a whole
            // number.
            get
            {
                String str = readXml(_video, "y");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 0;
            }
            set { writeXml(_video, "y", value.ToString()); }
        }

        /// <summary>
        /// Video x sampling factor
        /// </summary>
        public int videoXSampling
        {
            // Defaults to 1 when missing, so an absent tag never gives a factor of 0; a stored "0"
            // is still returned as 0.
            get
            {
                String str = readXml(_video, "xSampling");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 1;
            }
            set { writeXml(_video, "xSampling", value.ToString()); }
        }
        /// <summary>
        /// Video y sampling factor
        /// </summary>
        public int videoYSampling
        {
            // Same fallback of 1 as the x factor, read from the ySampling tag.
            get
            {
                String str = readXml(_video, "ySampling");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 1;
            }
            set { writeXml(_video, "ySampling", value.ToString()); }
        }

        /// <summary>
        /// Video binning mode , false RAW, true BINNING
        /// </summary>
        public bool videoBinning
        {
            // Only text that contains "enable" reads true; "disable", an empty element or any
            // other word reads false.
            get
            {
                bool out_value = false;
                String str = readXml(_video, "binning");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("enable"))
                    {
                        out_value = true;
                    }
                }
                return out_value;
            }
            set
            {
                if (value == true)
                {
                    writeXml(_video, "binning", "enable");
                }
                else
                {
                    writeXml(_video, "binning", "disable");
                }
            }
        }

        /// <summary>
        /// enable or disable autoexposure
        /// </summary>
        public bool videoAutoExposure
        {
            // Same enable/disable reading as binning, so a missing autoExposure tag leaves auto
            // exposure reported as off.
            get
            {
                bool out_value = false;
                String str = readXml(_video, "autoExposure");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("enable"))
                    {
                        out_value = true;
                    }
                }
                return out_value;
            }
            set
            {
                if (value == true)
                {
                    writeXml(_video, "autoExposure", "enable");
                }
                else
                {
                    writeXml(_video, "autoExposure", "disable");
                }
            }
        }
        /// <summary>
        /// autoexposure target factor.
        /// </summary>
        public int videoAutoTarget
        {
            // Missing text gives 1, although BuildSchema writes 155 as the default target.
            get
            {
                String str = readXml(_video, "autoTarget");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 1;
            }
            set { writeXml(_video, "autoTarget", value.ToString()); }
        }

        /// <summary>
        /// Analog red gain factor
        /// </summary>
        public float videoGainRed
        {
            // Per-channel gains fall back to 1.0 when missing, the same as BuildSchema's "1", so
            // an absent tag leaves that channel at unit gain.
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainRed");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainRed", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Analog green 1 gain factor
        /// </summary>
        public float videoGainGreen1
        {
            // Green has two separate tags, gainGreen1 and gainGreen2, each read and defaulted on
            // its own.
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainGreen1");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainGreen1", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Analog green 2 gain factor
        /// </summary>
        public float videoGainGreen2
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainGreen2");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainGreen2", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Analog blue gain factor
        /// </summary>
        public float videoGainBlue
        {
            // Same 1.0 fallback as the other analog channel gains.
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainBlue");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainBlue", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Digital red gain factor.
        /// </summary>
        public float videoGainRedDigital
        {
            // The digital channel gains use their own tags, apart from the analog ones, and also
            // fall back to 1.0.
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainRedDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainRedDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Digital green gain factor.
        /// </summary>
        public float videoGainGreenDigital
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainGreenDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainGreenDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Digital blue gain factor.
        /// </summary>
        public float videoGainBlueDigital
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_video, "gainBlueDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_video, "gainBlueDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }


        /// <summary>
        /// Video Burst mode
        /// </summary>
        public int videoBurstFrame
        {
            // Missing text gives 1 frame, agreeing with the schema; the text must be a whole
            // number.
            get
            {
                int x = 1;
                String str = readXml(_video, "burstFrame");
                if (!String.IsNullOrEmpty(str))
                {
                    x = Convert.ToInt32(str);
                }
                return x;
            }
            set { writeXml(_video, "burstFrame", value.ToString()); }
        }

        /// <summary>
        /// Digital gain 
        /// </summary>
        public float videoGainDigital
        {
            // Missing text gives 0.0, while the schema writes "1", so a document without this tag
            // reports no digital gain.
            get
            {
                float out_value = 0.0f;
                String str = readXml(_video, "gainDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    out_value = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return out_value;
            }
            set { writeXml(_video, "gainDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }


        /// <summary>
        /// false no white balance, true peform white balalnce.
        /// </summary>
        public bool videoWB
        {
            // Unlike the enable/disable flags, this tag holds true or false: text that contains
            // "true" in any case, such as "True", reads true.
            get
            {
                bool v = false;
                String str = readXml(_video, "wb");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("true"))
                    {
                        v = true;
                    }
                }
                return v;
            }
            // Writes lower-case words, matching BuildSchema's "false".
            set
            {
                if (value == true)
                {
                    writeXml(_video, "wb", "true");
                }
                else
                {
                    writeXml(_video, "wb", "false");
                }
            }
        }

        /// <summary>
        /// Demosaicing method selection used for image conversion.
        /// </summary>
        public LucamDemosaicMethod videoDemosaicing
        {
            // Missing text, or text that ends no enum name, leaves LUCAM_DM_NONE. Surrounding
            // spaces are trimmed and case is ignored, so " simple " is tested as "_SIMPLE".
            get
            {
                LucamDemosaicMethod method = LucamDemosaicMethod.LUCAM_DM_NONE;
                String str = readXml(_video, "demosaicing");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(LucamDemosaicMethod));
                    foreach (LucamDemosaicMethod val in arr)
                    {
                        // Both the help text's short name (SIMPLE) and the whole enum name that the
                        // setter writes (LUCAM_DM_SIMPLE) end the "_"-prefixed enum name; HIGH does
                        // not end LUCAM_DM_HIGHER.
                        if (("_" + val.ToString()).EndsWith("_" + str.Trim().ToUpper()))
                        {
                            method = val;
                            break;
                        }
                    }
                }
                return method;
            }
            // Writes the full enum name rather than the short names in the help text; the suffix
            // test in the getter accepts both forms.
            set { writeXml(_video, "demosaicing", value.ToString()); }
        }

        /// <summary>
        /// Color correction matrix routine selection.
        /// </summary>
        public LucamCorrectionMatrix videoCcm
        {
            // Falls back to the enum's zero value when the text is missing or matches nothing. The
            // text is upper-cased and searched for each full enum name in turn, and the first one
            // found wins.
            get
            {
                LucamCorrectionMatrix lcm = default(LucamCorrectionMatrix);
                String str = readXml(_video, "ccm");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(LucamCorrectionMatrix));
                    foreach (LucamCorrectionMatrix val in arr)
                    {
                        if (str.ToUpper().Contains(val.ToString()))
                        {
                            lcm = val;
                            break;
                        }
                    }
                }
                return lcm;
            }
            // Writes the full enum name, which the getter's substring search then finds.
            set { writeXml(_video, "ccm", value.ToString()); }
        }






        #endregion

        #region XMLPropertySnapshot
        /// <summary>
        /// Snapshot exposure
        /// </summary>
        public float snapshotExposure
        {
            // Snapshot values live under /settings/snapshot and follow the same read and write
            // rules as their video counterparts. Missing exposure text gives 0.0, not the schema's
            // "1.0".
            get
            {
                float val = 0.0f;
                String str = readXml(_snap, "exposure");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "exposure", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Snapshot Gain
        /// </summary>
        public float snapshotGain
        {
            // Missing text gives 0.0, while the schema writes "1".
            get
            {
                float val = 0.0f;
                String str = readXml(_snap, "gain");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gain", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// snapshot clock.
        /// </summary>
        public int snapshotClock
        {
            // Missing text gives 0, the same as BuildSchema's default; the text must be a whole
            // number.
            get
            {
                int var = 0;
                String str = readXml(_snap, "clock");
                if (!String.IsNullOrEmpty(str))
                {
                    var = Convert.ToInt32(str);
                }
                return var;
            }
            set { writeXml(_snap, "clock", value.ToString()); }
        }

        /// <summary>
        /// Snapshot Dataformat
        /// </summary>
        public DataFormat snapshotDataFormat
        {
            // Falls back to BGR48, like the video format. A stored "Mono8" upper-cases to "MONO8",
            // which contains none of the RAW names and matches MONO8.
            get
            {
                DataFormat df = DataFormat.BGR48;
                String str = readXml(_snap, "dataformat");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(DataFormat));
                    foreach (DataFormat val in arr)
                    {
                        if (str.ToUpper().Contains(val.ToString()))
                        {
                            df = val;
                            break;
                        }
                    }
                }
                return df;
            }
            // Stores the enum name, the same form the video setter writes.
            set { writeXml(_snap, "dataformat", value.ToString()); }
        }

        /// <summary>
        /// Snapshot Width
        /// </summary>
        public int snapshotWidth
        {
            // Missing text gives 0 rather than the schema's 640.
            get
            {
                int out_value = 0;
                String str = readXml(_snap, "width");
                if (!String.IsNullOrEmpty(str))
                {
                    out_value = Convert.ToInt32(str);
                }
                return out_value;
            }
            set { writeXml(_snap, "width", value.ToString()); }
        }

        /// <summary>
        /// Snapshot Height
        /// </summary>
        public int snapshotHeight
        {
            // 0 when missing; the text must be a whole number or Convert.ToInt32 throws.
            get
            {
                String str = readXml(_snap, "height");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 0;
            }
            set { writeXml(_snap, "height", value.ToString()); }
        }

        /// <summary>
        /// Snapshot x offset.
        /// </summary>
        public int snapshotX
        {
            // The offset defaults to 0, as in the schema.
            get
            {
                String str = readXml(_snap, "x");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 0;
            }
            set { writeXml(_snap, "x", value.ToString()); }
        }

        /// <summary>
        /// Snapshot y offset
        /// </summary>
        public int snapshotY
        {
            get
            {
                String str = readXml(_snap, "y");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 0;
            }
            set { writeXml(_snap, "y", value.ToString()); }
        }

        /// <summary>
        /// Snapshot x sampling factor
        /// </summary>
        public int snapshotXSampling
        {
            // Defaults to 1 when missing, and the same applies to the y factor below.
            get
            {
                String str = readXml(_snap, "xSampling");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 1;
            }
            set { writeXml(_snap, "xSampling", value.ToString()); }
        }
        /// <summary>
        /// Snapshot y sampling factor
        /// </summary>
        public int snapshotYSampling
        {
            get
            {
                String str = readXml(_snap, "ySampling");
                if (!String.IsNullOrEmpty(str))
                {
                    return Convert.ToInt32(str);
                }
                return 1;
            }
            set { writeXml(_snap, "ySampling", value.ToString()); }
        }

        /// <summary>
        /// Snapshot binning mode , false RAW, true BINNING
        /// </summary>
        public bool snapshotBinning
        {
            // True only for text that contains "enable"; the setter writes "enable" or "disable".
            get
            {
                bool out_value = false;
                String str = readXml(_snap, "binning");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("enable"))
                    {
                        out_value = true;
                    }
                }
                return out_value;
            }
            set
            {
                if (value == true)
                {
                    writeXml(_snap, "binning", "enable");
                }
                else
                {
                    writeXml(_snap, "binning", "disable");
                }
            }
        }

        /// <summary>
        /// Analog red gain factor
        /// </summary>
        public float snapshotGainRed
        {
            // Snapshot analog channel gains fall back to 1.0 when missing, matching the schema.
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainRed");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainRed", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Analog green 1 gain factor
        /// </summary>
        public float snapshotGainGreen1
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainGreen1");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainGreen1", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Analog green 2 gain factor
        /// </summary>
        public float snapshotGainGreen2
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainGreen2");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainGreen2", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Analog blue gain factor
        /// </summary>
        public float snapshotGainBlue
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainBlue");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainBlue", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Digital red gain factor.
        /// </summary>
        public float snapshotGainRedDigital
        {
            // Digital channel gains for snapshots also fall back to 1.0.
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainRedDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainRedDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Digital green gain factor.
        /// </summary>
        public float snapshotGainGreenDigital
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainGreenDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainGreenDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Digital blue gain factor.
        /// </summary>
        public float snapshotGainBlueDigital
        {
            get
            {
                float val = 1.0f;
                String str = readXml(_snap, "gainBlueDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    val = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return val;
            }
            set { writeXml(_snap, "gainBlueDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }


        /// <summary>
        /// Snapshot Burst mode
        /// </summary>
        public int snapshotBurstFrame
        {
            // Missing text gives 1 frame per trigger, matching the schema.
            get
            {
                int x = 1;
                String str = readXml(_snap, "burstFrame");
                if (!String.IsNullOrEmpty(str))
                {
                    x = Convert.ToInt32(str);
                }
                return x;
            }
            set { writeXml(_snap, "burstFrame", value.ToString()); }
        }

        /// <summary>
        /// Digital gain 
        /// </summary>
        public float snapshotGainDigital
        {
            // Missing text gives 0.0, while the schema writes "1".
            get
            {
                float out_value = 0.0f;
                String str = readXml(_snap, "gainDigital");
                if (!String.IsNullOrEmpty(str))
                {
                    out_value = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return out_value;
            }
            set { writeXml(_snap, "gainDigital", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// false no white balance, true peform white balalnce.
        /// </summary>
        public bool snapshotWB
        {
            // Reads true for text that contains "true" in any case; the setter writes the
            // lower-case words.
            get
            {
                bool v = false;
                String str = readXml(_snap, "wb");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("true"))
                    {
                        v = true;
                    }
                }
                return v;
            }
            set
            {
                if (value == true)
                {
                    writeXml(_snap, "wb", "true");
                }
                else
                {
                    writeXml(_snap, "wb", "false");
                }
            }
        }

        /// <summary>
        /// Demosaicing method selection used for image conversion.
        /// </summary>
        public LucamDemosaicMethod snapshotDemosaicing
        {
            // Same rules as the video demosaicing: LUCAM_DM_NONE when missing or unmatched, with
            // trimming and case folding before the suffix test.
            get
            {
                LucamDemosaicMethod method = LucamDemosaicMethod.LUCAM_DM_NONE;
                String str = readXml(_snap, "demosaicing");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(LucamDemosaicMethod));
                    foreach (LucamDemosaicMethod val in arr)
                    {
                        // Both the help text's short name (SIMPLE) and the whole enum name that the
                        // setter writes (LUCAM_DM_SIMPLE) end the "_"-prefixed enum name; HIGH does
                        // not end LUCAM_DM_HIGHER.
                        if (("_" + val.ToString()).EndsWith("_" + str.Trim().ToUpper()))
                        {
                            method = val;
                            break;
                        }
                    }
                }
                return method;
            }
            // Writes the full enum name, which the suffix test matches as a whole.
            set { writeXml(_snap, "demosaicing", value.ToString()); }
        }

        /// <summary>
        /// Color correction matrix routine selection.
        /// </summary>
        public LucamCorrectionMatrix snapshotCcm
        {
            // The enum's zero value when missing or unmatched; otherwise the first full enum name
            // found in the upper-cased text.
            get
            {
                LucamCorrectionMatrix lcm = default(LucamCorrectionMatrix);
                String str = readXml(_snap, "ccm");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(LucamCorrectionMatrix));
                    foreach (LucamCorrectionMatrix val in arr)
                    {
                        if (str.ToUpper().Contains(val.ToString()))
                        {
                            lcm = val;
                            break;
                        }
                    }
                }
                return lcm;
            }
            set { writeXml(_snap, "ccm", value.ToString()); }
        }

        /// <summary>
        /// Shutter type global or rolling.
        /// </summary>
        public LucamShutterType snapshotShutter
        {
            // Before each member's name is tested, the trimmed text is compared with that member's
            // numeric value, and the first member that passes either test is taken.
            get
            {
                // Global is used when the tag is missing or holds no shutter type name or number.
                LucamShutterType lst = LucamShutterType.LUCAM_SHUTTER_TYPE_GLOBAL;
                String str = readXml(_snap, "shutter");
                if (!String.IsNullOrEmpty(str))
                {
                    Array arr = Enum.GetValues(typeof(LucamShutterType));
                    foreach (LucamShutterType val in arr)
                    {
                        // The help text's digits (0 global, 1 rolling) or the name the setter writes.
                        if (str.Trim() == ((int)val).ToString() || str.ToUpper().Contains(val.ToString()))
                        {
                            lst = val;
                            break;
                        }
                    }
                }
                return lst;
            }
            // Writes the enum name rather than a digit; the getter accepts either form.
            set { writeXml(_snap, "shutter", value.ToString()); }
        }

        /// <summary>
        /// Exposure delay
        /// </summary>
        public float snapshotExposureDelay
        {
            // Missing text gives 0.0, the same as BuildSchema's "0".
            get
            {
                float f = 0.0f;
                String str = readXml(_snap, "exposureDelay");
                if (!String.IsNullOrEmpty(str))
                {
                    f = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return f;
            }
            set { writeXml(_snap, "exposureDelay", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// enable or disable strobe signal.
        /// </summary>
        public bool snapshotUseStrobe
        {
            // Reads true for text that contains "true" in any case, so "True" and "true" both
            // count.
            get
            {
                bool b = false;
                String str = readXml(_snap, "usingStrobe");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("true"))
                    {
                        b = true;
                    }
                }
                return b;
            }
            // bool.ToString writes "True" or "False". The getter lower-cases before it tests, so
            // both read back correctly, while the schema default is the lower-case "false".
            set { writeXml(_snap, "usingStrobe", value.ToString()); }
        }

        /// <summary>
        /// strobe delay
        /// </summary>
        public float snapshotStrobeDelay
        {
            // Missing text gives 0.0, matching the schema's "0".
            get
            {
                float f = 0.0f;
                String str = readXml(_snap, "strobeDelay");
                if (!String.IsNullOrEmpty(str))
                {
                    f = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return f;
            }
            set { writeXml(_snap, "strobeDelay", value.ToString(CultureInfo.InvariantCulture)); }
        }



        /// <summary>
        /// Strobe duration
        /// </summary>
        public float snapshotStrobeDuration
        {
            // Missing text gives 0.0, although the schema writes "5".
            get
            {
                float f = 0.0f;
                String str = readXml(_snap, "strobeDuration");
                if (!String.IsNullOrEmpty(str))
                {
                    f = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return f;
            }
            set { writeXml(_snap, "strobeDuration", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// enable or disable buffering mode.
        /// </summary>
        public bool snapshotUseBuffer
        {
            // True only for text that contains "enable"; the setter writes "enable" or "disable".
            get
            {
                bool b = false;
                String str = readXml(_snap, "useBuffer");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("enable"))
                    {
                        b = true;
                    }
                }
                return b;
            }
            set
            {
                if (value == true)
                {
                    writeXml(_snap, "useBuffer", "enable");
                }
                else
                {
                    writeXml(_snap, "useBuffer", "disable");
                }
            }
        }
        /// <summary>
        /// enable or disable hardware trigger.
        /// </summary>
        public bool snapshotUseHwTrigger
        {
            // Same enable/disable reading, so a missing tag reports the hardware trigger as off.
            get
            {
                bool b = false;
                String str = readXml(_snap, "useHwTrigger");
                if (!String.IsNullOrEmpty(str))
                {
                    if (str.ToLower().Contains("enable"))
                    {
                        b = true;
                    }
                }
                return b;
            }
            set
            {
                if (value == true)
                {
                    writeXml(_snap, "useHwTrigger", "enable");
                }
                else
                {
                    writeXml(_snap, "useHwTrigger", "disable");
                }
            }
        }

        /// <summary>
        /// timeout
        /// </summary>
        public float snapshotTimeout
        {
            // Missing text gives 0.0, while the schema writes "5000"; the value is parsed as a
            // float, so "2500.5" is accepted.
            get
            {
                float f = 0.0f;
                String str = readXml(_snap, "timeout");
                if (!String.IsNullOrEmpty(str))
                {
                    f = Convert.ToSingle(str, CultureInfo.InvariantCulture);
                }
                return f;
            }
            set { writeXml(_snap, "timeout", value.ToString(CultureInfo.InvariantCulture)); }
        }
        #endregion

        #region PublicFunctions
        /// <summary>
        /// Writes the whole document as it currently stands to the given path. On any failure it
        /// returns false and keeps the exception for lastError and trace instead of throwing.
        /// </summary>
        public bool Save(String file)
        {
            try
            {
                _doc.Save(file);
                return true;
            }
            catch (Exception e)
            {
                _ex = e;
                return false;
            }
        }

        #endregion

        #region PrivateFunctions

        /// <summary>
        /// Appends one setting element under main. With an empty value the element gets no text
        /// node, so readXml returns an empty string and the getter uses its default.
        /// </summary>
        private void AddElement(ref XmlElement main, String name, String help, String value)
        {
            XmlElement element = _doc.CreateElement(name);
            
            // A help attribute is added only for non-empty help text, so it is left out when no
            // help is given.
            if (!String.IsNullOrEmpty(help))
            {
                XmlAttribute attr = _doc.CreateAttribute("help");
                attr.Value = help;
                element.Attributes.Append(attr);
            }
            if (!String.IsNullOrEmpty(value))
            {
                XmlText text = _doc.CreateTextNode(value);
                element.AppendChild(text);
            }

           
            
            main.AppendChild(element);
        }

        /// <summary>
        /// Looks up a value in two steps: first the section by its absolute path, then the tag as a
        /// relative path inside it. Either miss becomes an exception whose message names the domain
        /// and tag; it is stored in _ex, and null is returned so that the getter applies its
        /// default.
        /// </summary>
        private String readXml(String domain, String tag)
        {
            try
            {
                String res = null;
                // A missing section gives null here, and the check turns that into the "did not
                // find section" message.
                XmlNode node = _doc.SelectSingleNode(domain);
                if(node == null)
                {
                    throw new Exception(   String.Format("readXml({0}, {1} ): did not find section",domain,tag));
                }
                try
                {
                    // For a missing tag, SelectSingleNode returns null and reading InnerText from
                    // it throws; the catch replaces that with the message naming the tag.
                    // InnerText joins the text of all descendants.
                    res = node.SelectSingleNode(tag).InnerText;
                }
                catch
                {
                    throw new Exception(String.Format("readXml({0}, {1}): did not find text for tag.",domain,tag));
                }
                return res;
            }
            catch (Exception e)
            {
                _ex = e;
                return null;
            }
        }

        /// <summary>
        /// Only replaces the text of an existing element and never creates sections or tags. It
        /// returns true on success; a missing tag, a missing section or any other exception goes to
        /// _ex and gives false.
        /// </summary>
        private Boolean writeXml(String domain, String tag, String value)
        {
            try
            {
                XmlNode node = _doc.SelectSingleNode(domain);
                // When the section is missing, node is null and this call throws; the outer catch
                // records that like any other failure.
                XmlNode child = node.SelectSingleNode(tag);
                if (child != null)
                {
                    // Setting InnerText replaces all existing child content of the element with a
                    // single text node.
                    child.InnerText = value;
                }
                else
                {
                    throw new Exception(String.Format("node {0}/{1} has not been found",domain,tag));
                }
                return true;
            }
            catch (Exception e)
            {
                _ex = e;
                return false;
            }
        }


        /// <summary>
        /// Builds the default document in a fixed order: the declaration, then the settings root,
        /// then the camera, digital, video and snapshot sections, each with a help attribute and
        /// its tags. Only the parameterless constructor calls it, and it runs on an empty document.
        /// </summary>
        private void BuildSchema()
        {
            XmlDeclaration xmldecl;
            xmldecl = _doc.CreateXmlDeclaration("1.0", "UTF-8", null);

            // On an empty document the root is null, so InsertBefore adds the declaration at the
            // end of an empty node list, which makes it the first node, ahead of the settings root
            // appended next.
            XmlElement root = _doc.DocumentElement;
            _doc.InsertBefore(xmldecl, root);

            XmlElement settings = _doc.CreateElement(String.Empty, "settings", String.Empty);
            _doc.AppendChild(settings);


            //camera settings
            XmlElement camera = _doc.CreateElement(String.Empty, "camera", String.Empty);
            // Each section gets a help attribute. The same variable is reused for the later
            // sections, and each time it holds a newly created attribute.
            XmlAttribute camAt = _doc.CreateAttribute("help");
            camAt.Value = "Camera and application settings.";
            camera.Attributes.Append(camAt);
            settings.AppendChild(camera);

            // These texts are what the getters return from a newly built document, so each must
            // parse under its getter's rules: hexadecimal for model, whole numbers for the integer
            // tags.
            AddElement(ref camera,"model","Camera model id in hexadecimal.","1c8");
            AddElement(ref camera, "imageFolder", "Folder where to put images", ".\\");
            AddElement(ref camera, "imageFile", "Base name of the file.", "image_");
            AddElement(ref camera, "imageCounting", "Enable or disable image incremental counting.", "enable");
            // Lower-case "tiff" still reads as TIFF, because the getter upper-cases the text
            // before it matches.
            AddElement(ref camera, "imageType", "Image type [raw, tiff, jpeg, bmp].", "tiff");
            AddElement(ref camera, "imageNumber", "Number of images to capture.", "1");


            //digital params
            XmlElement dig = _doc.CreateElement(String.Empty, "digital", String.Empty);
            camAt = _doc.CreateAttribute("help");
            camAt.Value = "Digital parameters or LUT control";
            dig.Attributes.Append(camAt);
            settings.AppendChild(dig);

            // The "1" defaults for gamma and saturation agree with their getters' 1.0 fallbacks,
            // and the "0" defaults agree with the 0.0 fallbacks.
            AddElement(ref dig, "gamma", "Gamma correction.", "1");
            AddElement(ref dig, "brightness", "color lightness", "0");
            AddElement(ref dig, "contrast", "difference between ligth and dark", "0");
            AddElement(ref dig, "hue", "color tone", "0");
            AddElement(ref dig, "saturation", "purity of the color", "1");


            //video params
            XmlElement vid = _doc.CreateElement("video");
            camAt = _doc.CreateAttribute("help");
            camAt.Value = "parameter for video mode.";
            vid.Attributes.Append(camAt);
            settings.AppendChild(vid);

            // Tag names here must match the names the video properties use, because writeXml
            // cannot add a tag that is missing.
            AddElement(ref vid, "exposure", "Exposure in milliseconds.", "1.0");
            AddElement(ref vid, "gain", "Analog gain", "1");
            AddElement(ref vid, "frameRate", "Video clock selection in fps.", "50");
            // "RAW8" matches the enum name directly; the lower-case names in the help also work,
            // because the getters upper-case before matching.
            AddElement(ref vid, "dataformat", "format of the data [raw8, raw10, raw12, raw14, raw16, mono8, mono10, mono12, mono14, mono16, bgr24, bgr32, bgr48]", "RAW8");
            AddElement(ref vid, "width", "width of image in pixels.", "640");
            AddElement(ref vid, "height", "Height of image in pixels.", "480");
            AddElement(ref vid, "x", "X offset", "0");
            AddElement(ref vid, "y", "Y offset", "0");
            AddElement(ref vid, "xSampling", "Sampling factor in width domain.", "1");
            AddElement(ref vid, "ySampling", "Sampling factor in height domain.", "1");
            AddElement(ref vid, "binning", "Enable or disable binning.", "disable");
            AddElement(ref vid, "autoExposure", "enable or disable autoexposure.", "disable");
            AddElement(ref vid, "autoTarget", "target value for autoexposure", "155");
            AddElement(ref vid, "gainRed", "Analog red gain.", "1");
            AddElement(ref vid, "gainGreen1", "Analog green1 gain.", "1");
            AddElement(ref vid, "gainGreen2", "Analog green2 gain.", "1");
            AddElement(ref vid, "gainBlue", "Analog blue gain.", "1");
            AddElement(ref vid, "gainRedDigital", "Digital red gain", "1");
            AddElement(ref vid, "gainGreenDigital", "Digital green gain.", "1");
            AddElement(ref vid, "burstFrame", "Number of frames to capture per trigger", "1");
            AddElement(ref vid, "gainBlueDigital", "Digital blue gain.", "1");
            AddElement(ref vid, "gainDigital", "Digital gain.", "1");
            AddElement(ref vid, "wb", "Peform white balance.", "false");
            // "SIMPLE" is a short name that the demosaicing getter resolves by suffix to the full
            // enum member.
            AddElement(ref vid, "demosaicing", "Demosaicing method [NONE, FAST, SIMPLE, HIGH, HIGHER]", "SIMPLE");
            AddElement(ref vid, "ccm", "Color correction matrix [LED, DAYLIGHT, FLUORESCENT, HALOGEN, INCANDESCENT, XENON, NONE]", "NONE");

            //snapshot  params
            XmlElement snap = _doc.CreateElement("snapshot");
            camAt = _doc.CreateAttribute("help");
            camAt.Value = "parameters for snapshot mode.";
            snap.Attributes.Append(camAt);
            settings.AppendChild(snap);

            // The snapshot section repeats the video tags except frameRate, autoExposure and
            // autoTarget, and adds clock, shutter, delay, strobe, buffer, trigger and timeout
            // tags.
            AddElement(ref snap, "exposure", "Exposure in milliseconds.", "1.0");
            AddElement(ref snap, "gain", "Analog gain", "1");
            AddElement(ref snap, "dataformat", "format of the data [raw8, raw10, raw12, raw14, raw16, mono8, mono10, mono12, mono14, mono16, bgr24, bgr32, bgr48]", "RAW8");
            AddElement(ref snap, "width", "width of image in pixels.", "640");
            AddElement(ref snap, "height", "Height of image in pixels.", "480");
            AddElement(ref snap, "x", "X offset", "0");
            AddElement(ref snap, "y", "Y offset", "0");
            AddElement(ref snap, "xSampling", "Sampling factor in width domain.", "1");
            AddElement(ref snap, "ySampling", "Sampling factor in height domain.", "1");
            AddElement(ref snap, "binning", "Enable or disable binning.", "disable");
            AddElement(ref snap, "gainRed", "Analog red gain.", "1");
            AddElement(ref snap, "gainGreen1", "Analog green1 gain.", "1");
            AddElement(ref snap, "gainGreen2", "Analog green2 gain.", "1");
            AddElement(ref snap, "gainBlue", "Analog blue gain.", "1");
            AddElement(ref snap, "gainRedDigital", "Digital red gain", "1");
            AddElement(ref snap, "gainGreenDigital", "Digital green gain.", "1");
            AddElement(ref snap, "burstFrame", "Number of frames to capture per trigger", "1");
            AddElement(ref snap, "gainBlueDigital", "Digital blue gain.", "1");
            AddElement(ref snap, "gainDigital", "Digital gain.", "1");
            AddElement(ref snap, "wb", "Peform white balance.", "false");
            AddElement(ref snap, "demosaicing", "Demosaicing method [NONE, FAST, SIMPLE, HIGH, HIGHER]", "SIMPLE");
            AddElement(ref snap, "ccm", "Color correction matrix [LED, DAYLIGHT, FLUORESCENT, HALOGEN, INCANDESCENT, XENON, NONE]", "NONE");
            AddElement(ref snap, "clock", "Snapshot clock selection [0 fastest].", "0");
            // "0" is matched by the shutter getter against the members' numeric values; if none of
            // them has that value, the getter falls back to global.
            AddElement(ref snap, "shutter", "0-for global,1 for rolling", "0");
            AddElement(ref snap, "exposureDelay", "Exposure delay in ms.", "0");
            // This tag uses true/false text, unlike the enable/disable flags around it, to match
            // how its getter and setter read and write it.
            AddElement(ref snap, "usingStrobe", "enable or disable strobe signal output", "false");
            AddElement(ref snap, "strobeDelay", "Delay after trigger to send strobe signal in ms", "0");
            AddElement(ref snap, "strobeDuration", "Duration of strobe signal in ms.", "5");
            AddElement(ref snap, "useBuffer", "enable or disable bufferlast frame.", "disable");
            AddElement(ref snap, "useHwTrigger", "enable or disable hardware trigger.", "disable");
            AddElement(ref snap, "triggerType", "Trigger type selection [NORMAL, BULB]", "NORMAL");
            // Timeout is in milliseconds, as its help says, and is written as "5000", which its
            // getter parses as a float.
            AddElement(ref snap, "timeout", "timeout before exiting from snapshot mode in ms.", "5000");
        }

        #endregion
        
    }
}
