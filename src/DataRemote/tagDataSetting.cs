/*
 * Pairs a model value with two channel settings for XmlSerializer; the constructor clears both
 * channels so their strings start empty, and CheckValidate performs no checks.
 */
using System.Xml.Serialization;

namespace DataRemote
{
    public class tagDataSetting
    {
        [XmlElement("Model")]
        public DataCommon.EnumModel model;

        [XmlElement("CommonCH1")]
        public tagCommonData cmn;
        [XmlElement("CommonCH2")]
        public tagCommonData cmnch2;

        public tagDataSetting()
        {
            cmn.Clear();
            cmnch2.Clear();
        }

        public bool CheckValidate()
        {
            return true;
        }
    }
}
