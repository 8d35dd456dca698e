/*
 * Declares one thin class per remote SOAP operation, each deriving from GIszrWsAppLogic and
 * implementing its matching interface with a single method. Every method passes its request
 * object, together with the class instance itself, to the connection manager returned by
 * GetConnectionManager, and returns that call's typed response unchanged. Each class differs from
 * the others only in its types and in two attributes: ISZRCode gives a code and an
 * ISZRWsModeBehavior value, and ISZRSoapAction gives the action name, which in every class here
 * equals the method name. The classes share no fields and need no call order among them.
 */
using Telvovio.General;
using Telvovio.General.ApplicationInterface;
using Telvovio.Iszr.Interface;
using Telvovio.General.ApplicationServer;

using Telvovio.Support.Database;


namespace Telvovio.Iszr.Server
{
    /// <summary>
    /// Pairs this operation with code E07 and readOnly mode. The code, mode and SOAP action name
    /// are held only in these attributes, so changing one here changes what the instance carries
    /// when it is passed to the connection manager.
    /// </summary>
    [ISZRCode("E07", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRobCtiZmeny")]
    public class GIszrRobCtiZmeny : GIszrWsAppLogic, IGIszrRobCtiZmeny
    {
        /// <summary>
        /// No check is made on parametry, so a null or partly filled request reaches the connection
        /// manager as given.
        /// </summary>
        public RobCtiZmenyResponseType IszrRobCtiZmeny(RobCtiZmenyType parametry)
        {
            // The generic arguments fix the request and response types for the call, and passing
            // this gives the manager the calling class with its attributes. Any exception from the
            // call is not caught here and reaches the caller.
            return GetConnectionManager().SendSOAPRequest<RobCtiZmenyType, RobCtiZmenyResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Follows the same pattern as the class above, with its own code, E103. Here too the action
    /// string equals the method name, as in every class in this file.
    /// </summary>
    [ISZRCode("E103", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRobCtiZmenyZaloz")]
    public class GIszrRobCtiZmenyZaloz : GIszrWsAppLogic, IGIszrRobCtiZmenyZaloz
    {
        public RobCtiZmenyZalozResponseType IszrRobCtiZmenyZaloz(RobCtiZmenyZalozType parametry)
        {
            // GetConnectionManager is called afresh on each request rather than kept in a field,
            // so this class holds no state between calls.
            return GetConnectionManager().SendSOAPRequest<RobCtiZmenyZalozType, RobCtiZmenyZalozResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E102 in readOnly mode. Callers reach this method through IGIszrRobPoskytnutiJineOsobe,
    /// so its signature must stay in step with that interface.
    /// </summary>
    [ISZRCode("E102", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRobPoskytnutiJineOsobe")]
    public class GIszrRobPoskytnutiJineOsobe : GIszrWsAppLogic, IGIszrRobPoskytnutiJineOsobe
    {
        public RobPoskytnutiJineOsobeResponseType IszrRobPoskytnutiJineOsobe(RobPoskytnutiJineOsobeType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobPoskytnutiJineOsobeType, RobPoskytnutiJineOsobeResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Uses modifyOnly instead of readOnly. The mode value is the only part of the declaration
    /// pattern that differs from the readOnly classes; the forwarding body is identical.
    /// </summary>
    [ISZRCode("E62", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrReklamujUdajeRob")]
    public class GIszrReklamujUdajeRob : GIszrWsAppLogic, IGIszrReklamujUdajeRob
    {
        public IszrReklamujUdajeRobResponseType IszrReklamujUdajeRob(IszrReklamujUdajeRobType parametry)
        {
            // Here both the request and the response type carry the Iszr prefix. They must name
            // the interface's types exactly, or the generic call will not match the method's
            // return type.
            return GetConnectionManager().SendSOAPRequest<IszrReklamujUdajeRobType, IszrReklamujUdajeRobResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E154 in readOnly mode. The class does nothing beyond forwarding, so any extra handling
    /// for this operation would have to go into this method before the return.
    /// </summary>
    [ISZRCode("E154", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRobVypisVyuzitiPoskytnuti")]
    public class GIszrRobVypisVyuzitiPoskytnuti : GIszrWsAppLogic, IGIszrRobVypisVyuzitiPoskytnuti
    {
        public RobVypisVyuzitiPoskytnutiResponseType IszrRobVypisVyuzitiPoskytnuti(RobVypisVyuzitiPoskytnutiType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobVypisVyuzitiPoskytnutiType, RobVypisVyuzitiPoskytnutiResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E251. The trailing 2 appears alike in the action, the type names and the interface
    /// name, and all of them must stay consistent.
    /// </summary>
    [ISZRCode("E251", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRuianCtiAdresu2")]
    public class GIszrRuianCtiAdresu2 : GIszrWsAppLogic, IGIszrRuianCtiAdresu2
    {
        public RuianCtiAdresu2ResponseType IszrRuianCtiAdresu2(RuianCtiAdresu2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiAdresu2Type, RuianCtiAdresu2ResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// modifyOnly with code E63. Like the earlier class with the same verb, it uses Iszr-prefixed
    /// request and response types.
    /// </summary>
    [ISZRCode("E63", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrReklamujUdajeRos")]
    public class GIszrReklamujUdajeRos : GIszrWsAppLogic, IGIszrReklamujUdajeRos
    {
        public IszrReklamujUdajeRosResponseType IszrReklamujUdajeRos(IszrReklamujUdajeRosType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<IszrReklamujUdajeRosType, IszrReklamujUdajeRosResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E21 in readOnly mode. The response object is returned without inspection, so any error
    /// content inside it is left to the caller.
    /// </summary>
    [ISZRCode("E21", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosCtiAifo")]
    public class GIszrRosCtiAifo : GIszrWsAppLogic, IGIszrRosCtiAifo
    {
        public RosCtiAifoResponseType IszrRosCtiAifo(RosCtiAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosCtiAifoType, RosCtiAifoResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Declared readOnly with code E18. The mode comes only from this attribute and not from the
    /// operation name, so it is set separately for each class.
    /// </summary>
    [ISZRCode("E18", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosVlozOsobu")]
    public class GIszrRosVlozOsobu : GIszrWsAppLogic, IGIszrRosVlozOsobu
    {
        public RosVlozOsobuResponseType IszrRosVlozOsobu(RosVlozOsobuType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosVlozOsobuType, RosVlozOsobuResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E16 in readOnly mode. Like every class here, it declares no constructor and no fields.
    /// </summary>
    [ISZRCode("E16", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosPridelIco")]
    public class GIszrRosPridelIco : GIszrWsAppLogic, IGIszrRosPridelIco
    {
        public RosPridelIcoResponseType IszrRosPridelIco(RosPridelIcoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosPridelIcoType, RosPridelIcoResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E20 in readOnly mode. Its action differs from neighbouring actions by a single word, so
    /// pasting the wrong attribute here would compile without error.
    /// </summary>
    [ISZRCode("E20", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosCtiIco")]
    public class GIszrRosCtiIco : GIszrWsAppLogic, IGIszrRosCtiIco
    {
        public RosCtiIcoResponseType IszrRosCtiIco(RosCtiIcoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosCtiIcoType, RosCtiIcoResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E22 in readOnly mode. The request is passed through as the single argument, with no
    /// mapping or defaulting of its fields.
    /// </summary>
    [ISZRCode("E22", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosCtiPodleUdaju")]
    public class GIszrRosCtiPodleUdaju : GIszrWsAppLogic, IGIszrRosCtiPodleUdaju
    {
        public RosCtiPodleUdajuResponseType IszrRosCtiPodleUdaju(RosCtiPodleUdajuType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosCtiPodleUdajuType, RosCtiPodleUdajuResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Carries modifyOnly with code E31. Nothing in the method body depends on the mode, so its
    /// effect lies wholly with whatever reads the attribute.
    /// </summary>
    [ISZRCode("E31", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRosCtiSeznamEditoru")]
    public class GIszrRosCtiSeznamEditoru : GIszrWsAppLogic, IGIszrRosCtiSeznamEditoru
    {
        public RosCtiSeznamEditoruResponseType IszrRosCtiSeznamEditoru(RosCtiSeznamEditoruType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosCtiSeznamEditoruType, RosCtiSeznamEditoruResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E29 in readOnly mode. The method returns whatever the connection manager produces, null
    /// included.
    /// </summary>
    [ISZRCode("E29", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosCtiSeznamIco")]
    public class GIszrRosCtiSeznamIco : GIszrWsAppLogic, IGIszrRosCtiSeznamIco
    {
        public RosCtiSeznamIcoResponseType IszrRosCtiSeznamIco(RosCtiSeznamIcoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosCtiSeznamIcoType, RosCtiSeznamIcoResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E28 with modifyOnly. The generic arguments must be this class's own request and
    /// response pair; a neighbour's types would not match the interface method.
    /// </summary>
    [ISZRCode("E28", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRosCtiZmeny")]
    public class GIszrRosCtiZmeny : GIszrWsAppLogic, IGIszrRosCtiZmeny
    {
        public RosCtiZmenyResponseType IszrRosCtiZmeny(RosCtiZmenyType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosCtiZmenyType, RosCtiZmenyResponseType>(parametry, this);
        }
    }
    [ISZRCode("E30", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRosVypisVyuziti")]
    public class GIszrRosVypisVyuziti : GIszrWsAppLogic, IGIszrRosVypisVyuziti
    {
        public RosVypisVyuzitiResponseType IszrRosVypisVyuziti(RosVypisVyuzitiType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RosVypisVyuzitiType, RosVypisVyuzitiResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E118 with modifyOnly. There is no retry or rollback here, so a failure surfaces once to
    /// the caller.
    /// </summary>
    [ISZRCode("E118", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRppVymazRozhodnuti")]
    public class GIszrRppVymazRozhodnuti : GIszrWsAppLogic, IGIszrRppVymazRozhodnuti
    {
        public RppVymazRozhodnutiResponseType IszrRppVymazRozhodnuti(RppVymazRozhodnutiType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVymazRozhodnutiType, RppVymazRozhodnutiResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E115 with modifyOnly. It keeps the same attribute pair and single-call body as the
    /// other classes.
    /// </summary>
    [ISZRCode("E115", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRppVlozRozhodnuti")]
    public class GIszrRppVlozRozhodnuti : GIszrWsAppLogic, IGIszrRppVlozRozhodnuti
    {
        public RppVlozRozhodnutiResponseType IszrRppVlozRozhodnuti(RppVlozRozhodnutiType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVlozRozhodnutiType, RppVlozRozhodnutiResponseType>(parametry, this);
        }
    }
    [ISZRCode("E208", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisOpravneniKonzumace")]
    public class GIszrRppVypisOpravneniKonzumace : GIszrWsAppLogic, IGIszrRppVypisOpravneniKonzumace
    {
        public RppVypisOpravneniKonzumaceResponseType IszrRppVypisOpravneniKonzumace(RppVypisOpravneniKonzumaceType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisOpravneniKonzumaceType, RppVypisOpravneniKonzumaceResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// This is the only class in the file marked ISZRWsModeBehavior._default rather than readOnly
    /// or modifyOnly, and it uses code E293.
    /// </summary>
    [ISZRCode("E293", ISZRWsModeBehavior._default)]
    [ISZRSoapAction("IszrRppVypisAgendu6")]
    public class GIszrRppVypisAgendu6 : GIszrWsAppLogic, IGIszrRppVypisAgendu6
    {
        public RppVypisAgendu6ResponseType IszrRppVypisAgendu6(RppVypisAgendu6Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisAgendu6Type, RppVypisAgendu6ResponseType>(parametry, this);
        }
    }
    [ISZRCode("E106", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisSeznamAgend")]
    public class GIszrRppVypisSeznamAgend : GIszrWsAppLogic, IGIszrRppVypisSeznamAgend
    {
        public RppVypisSeznamAgendResponseType IszrRppVypisSeznamAgend(RppVypisSeznamAgendType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisSeznamAgendType, RppVypisSeznamAgendResponseType>(parametry, this);
        }
    }
    [ISZRCode("E120", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisProcesniModel")]
    public class GIszrRppVypisProcesniModel : GIszrWsAppLogic, IGIszrRppVypisProcesniModel
    {
        public RppVypisProcesniModelResponseType IszrRppVypisProcesniModel(RppVypisProcesniModelType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisProcesniModelType, RppVypisProcesniModelResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E147 with modifyOnly. It is one of several Rpp classes in this file whose mode differs
    /// from the readOnly setting of most of their neighbours.
    /// </summary>
    [ISZRCode("E147", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRppVypisOpravneniNaProvedeniSluzby")]
    public class GIszrRppVypisOpravneniNaProvedeniSluzby : GIszrWsAppLogic, IGIszrRppVypisOpravneniNaProvedeniSluzby
    {
        public RppVypisOpravneniNaProvedeniSluzbyResponseType IszrRppVypisOpravneniNaProvedeniSluzby(RppVypisOpravneniNaProvedeniSluzbyType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisOpravneniNaProvedeniSluzbyType, RppVypisOpravneniNaProvedeniSluzbyResponseType>(parametry, this);
        }
    }
    [ISZRCode("E107", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisAgendu")]
    public class GIszrRppVypisAgendu : GIszrWsAppLogic, IGIszrRppVypisAgendu
    {
        public RppVypisAgenduResponseType IszrRppVypisAgendu(RppVypisAgenduType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisAgenduType, RppVypisAgenduResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E148 with modifyOnly. The mode is set independently of the similarly named class above,
    /// which uses E147.
    /// </summary>
    [ISZRCode("E148", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRppVypisOpravneni")]
    public class GIszrRppVypisOpravneni : GIszrWsAppLogic, IGIszrRppVypisOpravneni
    {
        public RppVypisOpravneniResponseType IszrRppVypisOpravneni(RppVypisOpravneniType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisOpravneniType, RppVypisOpravneniResponseType>(parametry, this);
        }
    }
    [ISZRCode("E112", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisRozhodnuti")]
    public class GIszrRppVypisRozhodnuti : GIszrWsAppLogic, IGIszrRppVypisRozhodnuti
    {
        public RppVypisRozhodnutiResponseType IszrRppVypisRozhodnuti(RppVypisRozhodnutiType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisRozhodnutiType, RppVypisRozhodnutiResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E129 in readOnly mode. The action string is long, so keep it identical to the method
    /// name when editing either.
    /// </summary>
    [ISZRCode("E129", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisSeznamPusobnostiOvm")]
    public class GIszrRppVypisSeznamPusobnostiOvm : GIszrWsAppLogic, IGIszrRppVypisSeznamPusobnostiOvm
    {
        public RppVypisSeznamPusobnostiOvmResponseType IszrRppVypisSeznamPusobnostiOvm(RppVypisSeznamPusobnostiOvmType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisSeznamPusobnostiOvmType, RppVypisSeznamPusobnostiOvmResponseType>(parametry, this);
        }
    }
    [ISZRCode("E135", ISZRWsModeBehavior.readOnly)]
    [ISZRSoapAction("IszrRppVypisSeznamSluzeb")]
    public class GIszrRppVypisSeznamSluzeb : GIszrWsAppLogic, IGIszrRppVypisSeznamSluzeb
    {
        public RppVypisSeznamSluzebResponseType IszrRppVypisSeznamSluzeb(RppVypisSeznamSluzebType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RppVypisSeznamSluzebType, RppVypisSeznamSluzebResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E40 with modifyOnly. Its action differs from the next class's action only by its final
    /// word.
    /// </summary>
    [ISZRCode("E40", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRuianSouboryDat")]
    public class GIszrRuianSouboryDat : GIszrWsAppLogic, IGIszrRuianSouboryDat
    {
        public RuianSouboryDatResponseType IszrRuianSouboryDat(RuianSouboryDatType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianSouboryDatType, RuianSouboryDatResponseType>(parametry, this);
        }
    }
    [ISZRCode("E39", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRuianSouboryZmen")]
    public class GIszrRuianSouboryZmen : GIszrWsAppLogic, IGIszrRuianSouboryZmen
    {
        public RuianSouboryZmenResponseType IszrRuianSouboryZmen(RuianSouboryZmenType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianSouboryZmenType, RuianSouboryZmenResponseType>(parametry, this);
        }
    }
    /// <summary>
    /// Code E38 with modifyOnly. It is the last of the forwarding classes and follows the same
    /// single-call pattern as all the others.
    /// </summary>
    [ISZRCode("E38", ISZRWsModeBehavior.modifyOnly)]
    [ISZRSoapAction("IszrRuianCtiSeznamZmen")]
    public class GIszrRuianCtiSeznamZmen : GIszrWsAppLogic, IGIszrRuianCtiSeznamZmen
    {
        public RuianCtiSeznamZmenResponseType IszrRuianCtiSeznamZmen(RuianCtiSeznamZmenType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiSeznamZmenType, RuianCtiSeznamZmenResponseType>(parametry, this);
        }
    }
}
