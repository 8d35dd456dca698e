using System.Collections.Generic;
using System.IO;
using Telvovio.Iszr.Interface;
using System.Xml.Serialization;
using Telvovio.General;
using Telvovio.General.ApplicationServer;

namespace Telvovio.Iszr.Server
{
	/// <summary>
	/// Ágenda
	/// </summary>
	public class GIszrVymennyFormat : GAppLogic, IGIszrVymennyFormat
	{
		/// <summary>
		/// načte formát
		/// </summary>
		public VymennyFormat.VymennyFormatType LoadVymennyFormat(Stream inputStream)
		{
			// The serializer comes from a shared factory, not a new XmlSerializer per call.
			XmlSerializer serializer = GSerializerFactory.GetXmlSerializer(typeof(VymennyFormat.VymennyFormatType));
			// The "as" cast yields null, not an exception, when the root deserializes to another
			// type. Malformed XML throws InvalidOperationException from Deserialize. The caller
			// owns the stream, which is left open.
			return serializer.Deserialize(inputStream) as VymennyFormat.VymennyFormatType;
		}
	}

  /// <summary>
  /// Aktualizace seznamu čísel fronty SZ stavu Ve frontě/Odesláno s datem v rozsahu (timestamp).
  /// </summary>
	[ISZRCode("E99", ISZRWsModeBehavior.Trigger, "")]
	[ISZRSoapAction("IszrAsyncVypisFronty")]
  public class GIszrAsyncVypisFronty : GIszrWsAppLogic, IGIszrAsyncVypisFronty
   {
		/// <summary>
		///  IszrAsyncVypisFronty
		/// </summary>
    public IszrAsyncVypisFrontyResponseType IszrAsyncVypisFronty(IszrAsyncVypisFrontyType parametry)
    {
      // Every web service class below follows the same pattern: the connection manager gets this
      // instance, so it can read the ISZRCode and ISZRSoapAction attributes on the class. The
      // attribute pair, not the method name, decides the registry operation and whether the call
      // runs as Trigger, Queue or AsyncHodnotici. Copying a class without changing both attributes
      // sends the request under the wrong code or action.
      return GetConnectionManager().SendSOAPRequest<IszrAsyncVypisFrontyType, IszrAsyncVypisFrontyResponseType>(parametry, this);
    }
  }


  /// <summary>
  /// Získává pomocná data z modulu AGENDAMEDIA CTI .
  /// </summary>
	[ISZRCode("E197", ISZRWsModeBehavior.Trigger, "")]
	[ISZRSoapAction("IszrAgendaMediaDataCtiAifo")]
  public class GIszrAgendaMediaDataCtiAifo : GIszrWsAppLogic, IGIszrAgendaMediaDataCtiAifo
   {
		/// <summary>
		/// IszrAgendaMediaDataCtiAifo
		/// </summary>
    public AgendaMediaDataCtiAifoResponseType IszrAgendaMediaDataCtiAifo(AgendaMediaDataCtiAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AgendaMediaDataCtiAifoType, AgendaMediaDataCtiAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu do CTI dat.
  /// </summary>
	[ISZRCode("E174", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrAiscCtiPodleUdaju2")]
  public class GIszrAiscCtiPodleUdaju2 : GIszrWsAppLogic, IGIszrAiscCtiPodleUdaju2
   {
		/// <summary>
		///  IszrAiscCtiPodleUdaju2
		/// </summary>
    public AiscCtiPodleUdaju2ResponseType IszrAiscCtiPodleUdaju2(AiscCtiPodleUdaju2Type parametry)
    {
      // Marked Queue, unlike the older E163 variant, which is Trigger.
      return GetConnectionManager().SendSOAPRequest<AiscCtiPodleUdaju2Type, AiscCtiPodleUdaju2ResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům
  /// </summary>
	[ISZRCode("E173", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrAiscCtiAifo2")]
  public class GIszrAiscCtiAifo2 : GIszrWsAppLogic, IGIszrAiscCtiAifo2
   {
		/// <summary>
		/// IszrAiscCtiAifo2
		/// </summary>
    public AiscCtiAifo2ResponseType1 IszrAiscCtiAifo2(AiscCtiAifo2Type1 parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiscCtiAifo2Type1, AiscCtiAifo2ResponseType1>(parametry, this);
    }
  }

  /// <summary>
  /// Nastaví stav hromadných zápisů do RZP na příslušný stav. Slouží pro kontrolu stavu která je prováděna dotazem zasílaným v pravidelných intervalech na ROB..
  /// </summary>
	[ISZRCode("E279", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrRobOverHromadneAifo2")]
  public class GIszrRobOverHromadneAifo2 : GIszrWsAppLogic, IGIszrRobOverHromadneAifo2
   {
		/// <summary>
		/// IszrRobOverHromadneAifo2
		/// </summary>
    public RobOverHromadneAifo2ResponseType IszrRobOverHromadneAifo2(RobOverHromadneAifo2Type parametry)
    {
      return GetConnectionManager().SendSOAPRequest<RobOverHromadneAifo2Type, RobOverHromadneAifo2ResponseType>(parametry, this);
    }
  }

	/// <summary>
	/// Queue mode under code E226.
	/// </summary>
	[ISZRCode("E226", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrEidentitaCtiAifo")]
  public class GIszrEidentitaCtiAifo : GIszrWsAppLogic, IGIszrEidentitaCtiAifo
   {
		/// <summary>
		/// IszrEidentitaCtiAifo
		/// </summary>
    public IszrEidentitaCtiAifoResponseType IszrEidentitaCtiAifo(IszrEidentitaCtiAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<IszrEidentitaCtiAifoType, IszrEidentitaCtiAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace požadavku pro získání mapovacího souboru.
  /// </summary>
	[ISZRCode("E176", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrPodejMapaAifo")]
  public class GIszrPodejMapaAifo : GIszrWsAppLogic, IGIszrPodejMapaAifo
   {
		/// <summary>
		/// IszrPodejMapaAifo
		/// </summary>
    public IszrPodejMapaAifoResponseType IszrPodejMapaAifo(IszrPodejMapaAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<IszrPodejMapaAifoType, IszrPodejMapaAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Uloží mapovací soubor na IZR základě formátu poskytnutého v IZR. Formát je obdobný jako při zápisu notifikace do IZR. 
  /// </summary>
	[ISZRCode("E175", ISZRWsModeBehavior.Trigger, "")]
	[ISZRSoapAction("IszrUlozMapaAifo")]
  public class GIszrUlozMapaAifo : GIszrWsAppLogic, IGIszrUlozMapaAifo
   {
		/// <summary>
		/// IszrUlozMapaAifo
		/// </summary>
    public IszrUlozMapaAifoResponseType IszrUlozMapaAifo(IszrUlozMapaAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<IszrUlozMapaAifoType, IszrUlozMapaAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu do CTI dat.
  /// </summary>
	[ISZRCode("E172", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrAiseoCtiPodleUdaju2")]
  public class GIszrAiseoCtiPodleUdaju2 : GIszrWsAppLogic, IGIszrAiseoCtiPodleUdaju2
   {
		/// <summary>
		/// IszrAiseoCtiPodleUdaju2
		/// </summary>
    public AiseoCtiPodleUdaju2ResponseType1 IszrAiseoCtiPodleUdaju2(AiseoCtiPodleUdaju2Type parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiseoCtiPodleUdaju2Type, AiseoCtiPodleUdaju2ResponseType1>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům
  /// </summary>
	[ISZRCode("E171", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrAiseoCtiAifo2")]
  public class GIszrAiseoCtiAifo2 : GIszrWsAppLogic, IGIszrAiseoCtiAifo2
   {
		/// <summary>
		/// IszrAiseoCtiAifo2
		/// </summary>
    public AiseoCtiAifo2ResponseType IszrAiseoCtiAifo2(AiseoCtiAifo2Type parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiseoCtiAifo2Type, AiseoCtiAifo2ResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu do CTI dat.
  /// </summary>
	[ISZRCode("E163", ISZRWsModeBehavior.Trigger, "")]
	[ISZRSoapAction("IszrAiscCtiPodleUdaju")]
  public class GIszrAiscCtiPodleUdaju : GIszrWsAppLogic, IGIszrAiscCtiPodleUdaju
   {
		/// <summary>
		/// IszrAiscCtiPodleUdaju
		/// </summary>
    public AiscCtiPodleUdajuResponseType IszrAiscCtiPodleUdaju(AiscCtiPodleUdajuType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiscCtiPodleUdajuType, AiscCtiPodleUdajuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům
  /// </summary>
	[ISZRCode("E162", ISZRWsModeBehavior.Trigger, "")]
	[ISZRSoapAction("IszrAiscCtiAifo")]
  public class GIszrAiscCtiAifo : GIszrWsAppLogic, IGIszrAiscCtiAifo
   {
		/// <summary>
		/// IszrAiscCtiAifo
		/// </summary>
    public AiscCtiAifoResponseType IszrAiscCtiAifo(AiscCtiAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiscCtiAifoType, AiscCtiAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Provedení ověření a ztotožnění klienta ke konkrétnímu datu v AISEO.
  /// </summary>
	[ISZRCode("E158", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrAiseoZtotozneni")]
  public class GIszrAiseoZtotozneni : GIszrWsAppLogic, IGIszrAiseoZtotozneni
   {
		/// <summary>
		/// IszrAiseoZtotozneni
		/// </summary>
    public AiseoZtotozneniResponseType IszrAiseoZtotozneni(AiseoZtotozneniType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiseoZtotozneniType, AiseoZtotozneniResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu do CTI dat.
  /// </summary>
	[ISZRCode("E160", ISZRWsModeBehavior.Queue, "")]
	[ISZRSoapAction("IszrAiseoCtiPodleUdaju")]
  public class GIszrAiseoCtiPodleUdaju : GIszrWsAppLogic, IGIszrAiseoCtiPodleUdaju
   {
		/// <summary>
		/// IszrAiseoCtiPodleUdaju
		/// </summary>
    public AiseoCtiPodleUdajuResponseType IszrAiseoCtiPodleUdaju(AiseoCtiPodleUdajuType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiseoCtiPodleUdajuType, AiseoCtiPodleUdajuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům
  /// </summary>
	[ISZRCode("E159", ISZRWsModeBehavior.Trigger, "")]
	[ISZRSoapAction("IszrAiseoCtiAifo")]
  public class GIszrAiseoCtiAifo : GIszrWsAppLogic, IGIszrAiseoCtiAifo
   {
		/// <summary>
		/// IszrAiseoCtiAifo
		/// </summary>
    public AiseoCtiAifoResponseType IszrAiseoCtiAifo(AiseoCtiAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AiseoCtiAifoType, AiseoCtiAifoResponseType>(parametry, this);
    }
  }


  /// <summary>
  /// Získání číselníků z IZR.
  /// </summary>
  [ISZRCode("E98", ISZRWsModeBehavior.Trigger, "")]
  [ISZRSoapAction("IszrCtiSouborCiselniku")]
  public class GIszrCtiSouborCiselniku : GIszrWsAppLogic, IGIszrCtiSouborCiselniku
  {
    /// <summary>
    /// Webová služba souboru číselníků. Tato webová služba vrací soubor číselníků podle parametru ve Vstupní zprávě. 
    /// </summary>
    /// <param name="parametry">Vstupní zpráva pro Webovou službu Soubor číselníků.</param>
    /// <returns>Výstupní zpráva pro Webovou službu Aktualizace souboru číselníků. V Příloha je soubor jehož jméno je Prilohy/Priloha/@jmenoSouboru (zpravidla CTI.xml).</returns>
    public IszrCtiSouborCiselnikuResponseType IszrCtiSouborCiselniku(IszrCtiSouborCiselnikuType parametry)
    {
      // Per the return documentation, the code list file arrives as an attachment named by
      // Prilohy/Priloha/@jmenoSouboru, so callers read the file from the attachment rather than
      // from the response body.
      return GetConnectionManager().SendSOAPRequest<IszrCtiSouborCiselnikuType, IszrCtiSouborCiselnikuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Smazání fronty na základě jejího čísla.
  /// </summary>
  [ISZRCode("E101", ISZRWsModeBehavior.Trigger, "")]
  [ISZRSoapAction("IszrAsyncSmazatFrontu")]
  public class GIszrAsyncSmazatFrontu : GIszrWsAppLogic, IGIszrAsyncSmazatFrontu
  {
    /// <summary>
    /// IszrAsyncSmazatFrontu
    /// </summary>
    /// <param name="parametry">Požadavek na smazání fronty</param>
    /// <returns>Odpověď na požadavek smazání fronty.</returns>
    public IszrAsyncSmazatFrontuResponseType IszrAsyncSmazatFrontu(IszrAsyncSmazatFrontuType parametry)
    {
      // Deletes a queue by its number, so it pairs with the E99 queue listing, which supplies
      // those numbers.
      return GetConnectionManager().SendSOAPRequest<IszrAsyncSmazatFrontuType, IszrAsyncSmazatFrontuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Získání seznamu číselníků podporovaných v IZR.
  /// </summary>
  [ISZRCode("E97", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrCtiSeznamCiselniku")]
  public class GIszrCtiSeznamCiselniku : GIszrWsAppLogic, IGIszrCtiSeznamCiselniku
  {
    /// <summary>
    /// Vrací seznam číselníků podporovaných IZR.
    /// </summary>
    /// <param name="parametry">Vstupní zpráva pro Webovou službu Seznam podporovaných číselníků.</param>
    /// <returns>Výstupní zpráva pro Webovou službu Seznam podporovaných číselníků.</returns>
    public IszrCtiSeznamCiselnikuResponseType IszrCtiSeznamCiselniku(IszrCtiSeznamCiselnikuType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<IszrCtiSeznamCiselnikuType, IszrCtiSeznamCiselnikuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Pro zadané vstupní parametry vrací seznam obyvatel obsažených v ROB.
  /// </summary>
  [ISZRCode("E66", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrVyhledejObyvatele")]
  public class GIszrVyhledejObyvatele : GIszrWsAppLogic, IGIszrVyhledejObyvatele
  {
    /// <summary>
    /// IszrVyhledejObyvatele
    /// </summary>
    /// <param name="parametry">Zpráva pro vyhledání obyvatel v ROB. </param>
    /// <returns>Odpověď na požadavek v elementu RobVyhledejObyvateleOdpovedi, ve kterém budou umístěny osoby z ROB vyhovující zadaným vstupním parametrům.</returns>
    public IszrVyhledejObyvateleResponseType IszrVyhledejObyvatele(IszrVyhledejObyvateleType parametry)
    {
      // Returns matching persons from ROB inside RobVyhledejObyvateleOdpovedi, as the return
      // documentation states.
      return GetConnectionManager().SendSOAPRequest<IszrVyhledejObyvateleType, IszrVyhledejObyvateleResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Získává pomocná data z modulu AGENDAMEDIA CTI .
  /// </summary>
  [ISZRCode("E198", ISZRWsModeBehavior.Trigger, "")]
  [ISZRSoapAction("IszrAgendaMediaDataCtiPodleUdaju")]
  public class GIszrAgendaMediaDataCtiPodleUdaju : GIszrWsAppLogic, IGIszrAgendaMediaDataCtiPodleUdaju
   {
    /// <summary>
    /// IszrAgendaMediaDataCtiPodleUdaju
    /// </summary>
    public AgendaMediaDataCtiPodleUdajuResponseType IszrAgendaMediaDataCtiPodleUdaju(AgendaMediaDataCtiPodleUdajuType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<AgendaMediaDataCtiPodleUdajuType, AgendaMediaDataCtiPodleUdajuResponseType>(parametry, this);
    }
  }


  /// <summary>
  /// Implementace přístupu ke CTI datům ECD 2. verze CTI AIFO
  /// </summary>
  [ISZRCode("E189", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrEcdCtiAifo")]
  public class GIszrEcdCtiAifo : GIszrWsAppLogic, IGIszrEcdCtiAifo
  {
    /// <summary>
    /// IszrEcdCtiAifo
    /// </summary>
    public EcdCtiAifoResponseType IszrEcdCtiAifo(EcdCtiAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<EcdCtiAifoType, EcdCtiAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům ECD 2. verze CTI AIFO (Hromadné vyřizování výstupních dokumentů
  /// </summary>
  [ISZRCode("E192", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrEcdCtiHromadneAifo")]
  public class GIszrEcdCtiHromadneAifo : GIszrWsAppLogic, IGIszrEcdCtiHromadneAifo
  {
    /// <summary>
    /// IszrEcdCtiHromadneAifo
    /// </summary>
    public EcdCtiHromadneAifoResponseType IszrEcdCtiHromadneAifo(EcdCtiHromadneAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<EcdCtiHromadneAifoType, EcdCtiHromadneAifoResponseType>(parametry, this);
    }
  }


  /// <summary>
  /// Implementace přístupu ke CTI datům ECD 2. verze CTI AIFO
  /// </summary>
  [ISZRCode("E195", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrEcdCtiPodleUdaju")]
  public class GIszrEcdCtiPodleUdaju : GIszrWsAppLogic, IGIszrEcdCtiPodleUdaju
  {
    /// <summary>
    /// IszrEcdCtiPodleUdaju
    /// </summary>
    public EcdCtiPodleUdajuResponseType IszrEcdCtiPodleUdaju(EcdCtiPodleUdajuType parametry)
    {
      // Code E195 follows the ECD pattern: E189 AIFO, E192 bulk AIFO, E195 by details. The EOP
      // classes mirror it as E188, E191 and E194.
      return GetConnectionManager().SendSOAPRequest<EcdCtiPodleUdajuType, EcdCtiPodleUdajuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům ECD 2. verze CTI AIFO
  /// </summary>
  [ISZRCode("E188", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrEopCtiAifo")]
  public class GIszrEopCtiAifo : GIszrWsAppLogic, IGIszrEopCtiAifo
  {
    /// <summary>
    /// IszrEopCtiAifo
    /// </summary>
    public EopCtiAifoResponseType IszrEopCtiAifo(EopCtiAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<EopCtiAifoType, EopCtiAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům ECD 2. verze CTI AIFO (Hromadné vyřizování výstupních dokumentů
  /// </summary>
  [ISZRCode("E191", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrEopCtiHromadneAifo")]
  public class GIszrEopCtiHromadneAifo : GIszrWsAppLogic, IGIszrEopCtiHromadneAifo
  {
    /// <summary>
    /// IszrEopCtiHromadneAifo
    /// </summary>
    public EopCtiHromadneAifoResponseType IszrEopCtiHromadneAifo(EopCtiHromadneAifoType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<EopCtiHromadneAifoType, EopCtiHromadneAifoResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům ECD 2. verze CTI AIFO
  /// </summary>
  [ISZRCode("E194", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrEopCtiPodleUdaju")]
  public class GIszrEopCtiPodleUdaju : GIszrWsAppLogic, IGIszrEopCtiPodleUdaju
  {
    /// <summary>
    /// IszrEopCtiPodleUdaju
    /// </summary>
    public EopCtiPodleUdajuResponseType IszrEopCtiPodleUdaju(EopCtiPodleUdajuType parametry)
    {
      return GetConnectionManager().SendSOAPRequest<EopCtiPodleUdajuType, EopCtiPodleUdajuResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Implementace přístupu ke CTI datům ISKN.
  /// </summary>
  [ISZRCode("E41", ISZRWsModeBehavior.AsyncHodnotici, "")]
  [ISZRSoapAction("IszrIsknCtiVlastniky")]
  public class GIszrIsknCtiVlastniky : GIszrWsAppLogic, IGIszrIsknCtiVlastniky
  {
    /// <summary>
    /// IszrIsknCtiVlastniky
    /// </summary>
    public IsknCtiVlastnikyResponseType IszrIsknCtiVlastniky(IsknCtiVlastnikyType parametry)
    {
      // Only operation here in AsyncHodnotici mode.
      return GetConnectionManager().SendSOAPRequest<IsknCtiVlastnikyType, IsknCtiVlastnikyResponseType>(parametry, this);
    }
  }

  /// <summary>
  /// Vložení osoby do ROS na základě předaných údajů.
  /// </summary>
  [ISZRCode("E253", ISZRWsModeBehavior.Queue, "")]
  [ISZRSoapAction("IszrRosVlozOsobu2")]
  public class GIszrRosVlozOsobu2 : GIszrWsAppLogic, IGIszrRosVlozOsobu2
  {
    /// <summary>
    /// IszrRosVlozOsobu2
    /// </summary>
    public RosVlozOsobu2ResponseType IszrRosVlozOsobu2(RosVlozOsobu2Type parametry)
    {
      // Writes a person into ROS instead of reading, so a repeated call may insert the person
      // again, unless the registry rejects it.
      return GetConnectionManager().SendSOAPRequest<RosVlozOsobu2Type, RosVlozOsobu2ResponseType>(parametry, this);
    }
  }
}
