// The request and response bases of the registry's messages and the types whose members the
// module fills or reads.
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Telvovio.Iszr.Interface
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read a ZadostInfoIszrType wherever a member is
    /// declared as ZadostInfoType, tagging it with xsi:type.
    /// </summary>
    [XmlInclude(typeof(ZadostInfoIszrType))]
    public class ZadostInfoType
    {
        /// <summary>
        /// CasZadosti has no Specified flag, so it is always written, as DateTime.MinValue when
        /// unset; PrioritaAis is likewise always written, as 0.
        /// </summary>
        public string AgendaZadostId { get; set; }
        public DateTime CasZadosti { get; set; }
        public string Agenda { get; set; }
        public string AgendovaRole { get; set; }
        public string Ovm { get; set; }
        public int Ais { get; set; }
        /// <summary>
        /// By XmlSerializer's Specified pattern, Ais is written only while AisSpecified is true,
        /// and reading sets the flag when the element is present; an Ais that was not sent reads as
        /// 0.
        /// </summary>
        [XmlIgnore] public bool AisSpecified { get; set; }
        public string Subjekt { get; set; }
        public string Uzivatel { get; set; }
        public string DuvodUcel { get; set; }
        public string PredchoziZadostId { get; set; }
        public string IszrZadostId { get; set; }
        public int PrioritaAis { get; set; }
    }

    public class ZadostInfoIszrType : ZadostInfoType
    {
        /// <summary>
        /// MemberwiseClone copies every member, all of them strings or value types, so setting a
        /// property on the copy leaves the original unchanged.
        /// </summary>
        public ZadostInfoIszrType Copy() => (ZadostInfoIszrType)MemberwiseClone();
    }

    public class AutorizaceType1
    {
        public string SeznamUdaju { get; set; }
    }

    public abstract class ZadostAbstractType
    {
        public ZadostInfoType ZadostInfo { get; set; }
    }

    public abstract class ZadostAbstractType2
    {
        public ZadostInfoType ZadostInfo { get; set; }
    }

    /// <summary>A registry request with the registry's own request info and the list of data items asked for.</summary>
    public abstract class IszrZadostAbstractType : ZadostAbstractType
    {
        /// <summary>
        /// Hides the base property and is XmlIgnore'd, so only the base ZadostInfo is serialized;
        /// the getter gives null when the stored info is a plain ZadostInfoType rather than the
        /// ISZR subtype.
        /// </summary>
        [XmlIgnore]
        public new ZadostInfoIszrType ZadostInfo
        {
            get => base.ZadostInfo as ZadostInfoIszrType;
            set => base.ZadostInfo = value;
        }

        public AutorizaceType1 AutorizaceInfo { get; set; }
    }

    public abstract class IszrZadostAsyncAbstractType
    {
        /// <summary>
        /// Unlike IszrZadostAbstractType, this has no base and no AutorizaceInfo; its ZadostInfo is
        /// already the ISZR subtype.
        /// </summary>
        public ZadostInfoIszrType ZadostInfo { get; set; }
    }

    /// <summary>The read of the async reply queue (E100).</summary>
    [XmlRoot("IszrAsyncOdpovedZFronty")]
    public class IszrAsyncOdpovedZFrontyType
    {
        /// <summary>
        /// Derives from none of the request bases, yet has a ZadostInfo of its own, so code that
        /// looks up a request's ZadostInfo by name still finds it.
        /// </summary>
        public string KodAsyncSluzby { get; set; }
        public ZadostInfoIszrType ZadostInfo { get; set; }
    }

    public enum VysledekKodType
    {
        /// <summary>
        /// XmlEnum makes Item0 appear as OK in XML; as the first member it is 0, so a new
        /// StatusType already holds OK.
        /// </summary>
        [XmlEnum("OK")] Item0,
        ISZRKo,
    }

    public enum SystemTypeRegistr { ROB, ROS, RPP, RUIAN, ISZR }

    /// <summary>A system that a result detail names: an AIS number, a registry or an OVM.</summary>
    public class SystemType
    {
        /// <summary>
        /// XmlSerializer picks the element from Item's runtime type: an int is written as Ais, a
        /// SystemTypeRegistr as Registr and a string as Ovm; any other type makes serialization
        /// fail.
        /// </summary>
        [XmlElement("Ais", typeof(int))]
        [XmlElement("Registr", typeof(SystemTypeRegistr))]
        [XmlElement("Ovm", typeof(string))]
        public object Item { get; set; }
    }

    public class StatusTypeVysledekDetail
    {
        public string VysledekSubKod { get; set; }
        public string VysledekPopis { get; set; }
        public SystemType Prijemce { get; set; }
        public SystemType Puvodce { get; set; }
    }

    public class StatusType
    {
        public VysledekKodType VysledekKod { get; set; }
        /// <summary>
        /// XmlElement on an array writes each detail as a VysledekDetail element directly inside
        /// Status, with no wrapping element.
        /// </summary>
        [XmlElement("VysledekDetail")] public StatusTypeVysledekDetail[] VysledekDetail { get; set; }

        /// <summary>
        /// Gives the member name, so an OK result prints Item0, as in Program.cs; ToString does not
        /// look at XmlEnum.
        /// </summary>
        public override string ToString() => VysledekKod.ToString();
    }

    public class OdpovedInfoType
    {
        public string AgendaZadostId { get; set; }
        public DateTime CasOdpovedi { get; set; }
        public StatusType Status { get; set; }
        public string RegOdpovedId { get; set; }
        public string IszrZadostId { get; set; }
    }

    public abstract class IszrOdpovedAbstractType
    {
        public OdpovedInfoType OdpovedInfo { get; set; }
    }

    public class IszrAplikacniStatusTypeVysledekDetail
    {
        public string VysledekSubKod { get; set; }
        public string VysledekPopis { get; set; }
    }

    public class IszrAplikacniStatusType
    {
        /// <summary>
        /// A string rather than an enum, so a code such as VAROVANI is carried as written.
        /// </summary>
        public string VysledekIszrKodType { get; set; }
        [XmlElement("VysledekDetail")] public IszrAplikacniStatusTypeVysledekDetail[] VysledekDetail { get; set; }
    }

    // E278: search of a person by data
    public class RobCtiPodleUdaju2DataType
    {
        /// <summary>
        /// IsNullable writes a null Jmeno or AdresaPobytu as an empty element marked xsi:nil, while
        /// a null Prijmeni is left out.
        /// </summary>
        [XmlElement(IsNullable = true)] public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        [XmlElement(IsNullable = true)] public string AdresaPobytu { get; set; }
    }

    public class RobCtiPodleUdaju2TypeZadost
    {
        public RobCtiPodleUdaju2DataType RobCtiPodleUdaju2Data { get; set; }
    }

    [XmlRoot("RobCtiPodleUdaju2")]
    public class RobCtiPodleUdaju2Type : IszrZadostAbstractType
    {
        public RobCtiPodleUdaju2TypeZadost Zadost { get; set; }
    }

    // E293: an agenda of the RPP
    public class RppVypisAgendu6DataType
    {
        public string KodAgendy { get; set; }
    }

    public class RppVypisAgendu6TypeZadost
    {
        public RppVypisAgendu6DataType RppVypisAgendu6Data { get; set; }
    }

    [XmlRoot("RppVypisAgendu6")]
    public class RppVypisAgendu6Type : IszrZadostAbstractType
    {
        public RppVypisAgendu6TypeZadost Zadost { get; set; }
    }

    public class RppVypisAgendu6DataResponseType
    {
        public string KodAgendy { get; set; }
        public string NazevAgendy { get; set; }
        /// <summary>
        /// Each role is its own AgendovaRole element, repeated with no wrapper.
        /// </summary>
        [XmlElement("AgendovaRole")] public string[] AgendovaRole { get; set; }
    }

    public class RppVypisAgendu6ResponseTypeRppOdpoved
    {
        public RppVypisAgendu6DataResponseType RppVypisAgendu6DataResponse { get; set; }
    }

    [XmlRoot("RppVypisAgendu6Response")]
    public class RppVypisAgendu6ResponseType : IszrOdpovedAbstractType
    {
        public RppVypisAgendu6ResponseTypeRppOdpoved RppOdpoved { get; set; }
    }

    // The competences of an OVM in agendas
    public class RppVypisSeznamPusobnostiOvm3DataType
    {
        public string IdentifikatorOvm { get; set; }
    }

    public class RppVypisSeznamPusobnostiOvm3TypeZadost
    {
        public RppVypisSeznamPusobnostiOvm3DataType RppVypisSeznamPusobnostiOvm3Data { get; set; }
    }

    [XmlRoot("RppVypisSeznamPusobnostiOvm3")]
    public class RppVypisSeznamPusobnostiOvm3Type : IszrZadostAbstractType
    {
        public RppVypisSeznamPusobnostiOvm3TypeZadost Zadost { get; set; }
    }

    public class PusobnostVAgendeType
    {
        public string KodAgendy { get; set; }
        public string NazevAgendy { get; set; }
    }

    public class RppVypisSeznamPusobnostiOvm3DataResponseType
    {
        /// <summary>
        /// XmlArrayItem keeps a wrapping SeznamPusobnostiVAgende element and names each entry
        /// PusobnostVAgende, unlike the flat arrays marked XmlElement.
        /// </summary>
        [XmlArrayItem("PusobnostVAgende")] public PusobnostVAgendeType[] SeznamPusobnostiVAgende { get; set; }
    }

    public class RppVypisSeznamPusobnostiOvm3ResponseTypeRppOdpoved
    {
        public RppVypisSeznamPusobnostiOvm3DataResponseType RppVypisSeznamPusobnostiOvm3DataResponse { get; set; }
    }

    [XmlRoot("RppVypisSeznamPusobnostiOvm3Response")]
    public class RppVypisSeznamPusobnostiOvm3ResponseType : IszrOdpovedAbstractType
    {
        public RppVypisSeznamPusobnostiOvm3ResponseTypeRppOdpoved RppOdpoved { get; set; }
    }

    // E227: the data items that an agenda role may read
    public class IszrVypisOpravneniPolozkyDataType
    {
        public string Ovm { get; set; }
        public string Agenda { get; set; }
        public string AgendovaRole { get; set; }
    }

    public class IszrVypisOpravneniPolozkyTypeZadost
    {
        public IszrVypisOpravneniPolozkyDataType IszrVypisOpravneniPolozkyData { get; set; }
    }

    [XmlRoot("IszrVypisOpravneniPolozky")]
    public class IszrVypisOpravneniPolozkyType : IszrZadostAbstractType
    {
        public IszrVypisOpravneniPolozkyTypeZadost Zadost { get; set; }
    }

    /// <summary>A data item: its ISZR and RPP codes, untyped in the registry's answer.</summary>
    public class PolozkaType
    {
        /// <summary>
        /// Declared object, so XmlSerializer reads text content into an XmlNode array, and a reader
        /// takes the code from that array's text.
        /// </summary>
        public object KodIszr { get; set; }
        public object KodRpp { get; set; }
    }

    public class IszrVypisOpravneniPolozkyDataResponseType
    {
        /// <summary>
        /// The reply may carry Polozka items, an IszrAplikacniStatus, or both; the type does not
        /// restrict it.
        /// </summary>
        [XmlElement("Polozka")] public PolozkaType[] Polozka { get; set; }
        public IszrAplikacniStatusType IszrAplikacniStatus { get; set; }
    }

    public class IszrVypisOpravneniPolozkyResponseTypeIszrOdpoved
    {
        public IszrVypisOpravneniPolozkyDataResponseType IszrVypisOpravneniPolozkyDataResponse { get; set; }
    }

    [XmlRoot("IszrVypisOpravneniPolozkyResponse")]
    public class IszrVypisOpravneniPolozkyResponseType : IszrOdpovedAbstractType
    {
        public IszrVypisOpravneniPolozkyResponseTypeIszrOdpoved IszrOdpoved { get; set; }
    }

    // E100: the replies queued for an AIS
    public class AsyncDotazDataResponseType
    {
        /// <summary>
        /// XmlAnyElement gathers every child element as raw XML, whatever its name, so the queued
        /// responses stay unread here.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    public class IszrAsyncOdpovedZFrontyDataResponseType
    {
        /// <summary>
        /// AsyncDotazDataResponse is the only element named for Item, so a read fills Item with an
        /// AsyncDotazDataResponseType, or leaves it null when that element is absent.
        /// </summary>
        [XmlElement("AsyncDotazDataResponse", typeof(AsyncDotazDataResponseType))]
        public object Item { get; set; }
    }

    public class IszrAsyncOdpovedZFrontyResponseTypeIszrOdpoved
    {
        public IszrAsyncOdpovedZFrontyDataResponseType IszrAsyncOdpovedZFrontyDataResponse { get; set; }
    }

    [XmlRoot("IszrAsyncOdpovedZFrontyResponse")]
    public class IszrAsyncOdpovedZFrontyResponseType : IszrOdpovedAbstractType
    {
        public IszrAsyncOdpovedZFrontyResponseTypeIszrOdpoved IszrOdpoved { get; set; }
    }

    /// <summary>The queue's reply with each queued element read into its type.</summary>
    public class IszrAsyncOdpovedZFrontyResponseTypeGINIS
    {
        public IszrAsyncOdpovedZFrontyResponseType IszrResult { get; set; }
        /// <summary>Per queued element: its typed object, null for an unknown element, or the exception of a failed read.</summary>
        public object[] ObjectResults { get; set; }
    }

    public class RuianSouboryDatResponseTypeGINIS : RuianSouboryDatResponseType { }
}

namespace Telvovio.Iszr.Interface
{
    /// <summary>
    /// Only a container: its type is named VymennyFormat.VymennyFormatType, as IGIszrVymennyFormat
    /// uses it.
    /// </summary>
    public static class VymennyFormat
    {
        /// <summary>A document of the registry's exchange format; its content is kept as read.</summary>
        [XmlRoot("VymennyFormat")]
        public class VymennyFormatType
        {
            [XmlAnyElement] public XmlElement[] Any { get; set; }
        }
    }
}
