/*
 * Exposes a set of remote register operations as classes that each forward one typed request over
 * SOAP and return the typed reply. Every class pairs an ISZRCode attribute (an operation code plus
 * an ISZRWsModeBehavior mode) with an ISZRSoapAction attribute whose string equals its method
 * name, derives from GIszrWsAppLogic and implements a matching interface. Its single method passes
 * the request object and the instance itself to SendSOAPRequest on the manager returned by
 * GetConnectionManager, and returns that call's result unchanged. The classes hold no fields, so
 * their calls need no particular order.
 */
using Telvovio.General;
using Telvovio.Support.Database;
using Telvovio.Iszr.Interface;
using System.Xml.Serialization;
using Telvovio.General.ApplicationInterface;

namespace Telvovio.Iszr.Server
{
    /// <summary>
    /// The codes E250f through E250t run in letter order over the RUIAN element reads that follow,
    /// one letter per class. Each shown code and each action string appears only once in this set.
    /// </summary>
    [ISZRCode("E250f", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekMomc2")]
    public class GIszrRuianCtiPrvekMomc2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekMomc2
    {
        /// <summary>
        /// Forwards parametry as it is, with no null or content check here. Nothing is caught, so
        /// any exception from GetConnectionManager or SendSOAPRequest reaches the caller.
        /// </summary>
        public RuianCtiPrvekMomc2ResponseType IszrRuianCtiPrvekMomc2(RuianCtiPrvekMomc2Type parametry)
        {
            // The first type argument is the request class and the second the reply class. Passing
            // this hands SendSOAPRequest the instance whose class carries the code and action
            // attributes above.
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekMomc2Type, RuianCtiPrvekMomc2ResponseType>(parametry, this);
        }
    }


        /// <summary>
        /// Same forwarding shape as the class before it. Only the code E250g, the action string and
        /// the two payload types differ, so a change to how requests are sent is made in the
        /// connection manager or the base class rather than in each of these classes.
        /// </summary>
        [ISZRCode("E250g", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekObvodPrahy2")]
        public class GIszrRuianCtiPrvekObvodPrahy2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekObvodPrahy2
        {
            /// <summary>
            /// The method name must stay identical to the ISZRSoapAction string, as it does for
            /// every class here.
            /// </summary>
            public RuianCtiPrvekObvodPrahy2ResponseType IszrRuianCtiPrvekObvodPrahy2(RuianCtiPrvekObvodPrahy2Type parametry)
            {
                return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekObvodPrahy2Type, RuianCtiPrvekObvodPrahy2ResponseType>(parametry, this);
            }
        }


        /// <summary>
        /// E250h follows E250g; the letter suffix is the only part of the code that changes across
        /// this RUIAN group.
        /// </summary>
        [ISZRCode("E250h", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekObec2")]
        public class GIszrRuianCtiPrvekObec2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekObec2
        {
            public RuianCtiPrvekObec2ResponseType IszrRuianCtiPrvekObec2(RuianCtiPrvekObec2Type parametry)
            {
                return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekObec2Type, RuianCtiPrvekObec2ResponseType>(parametry, this);
            }
        }


        /// <summary>
        /// Code E250i, ServerAsync mode like the rest of the E250 group.
        /// </summary>
        [ISZRCode("E250i", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekOkres2")]
        public class GIszrRuianCtiPrvekOkres2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekOkres2
        {
            public RuianCtiPrvekOkres2ResponseType IszrRuianCtiPrvekOkres2(RuianCtiPrvekOkres2Type parametry)
            {
                return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekOkres2Type, RuianCtiPrvekOkres2ResponseType>(parametry, this);
            }
        }


    /// <summary>
    /// E250j keeps the same pattern: request type RuianCtiPrvekOrp2Type in,
    /// RuianCtiPrvekOrp2ResponseType out.
    /// </summary>
    [ISZRCode("E250j", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekOrp2")]
    public class GIszrRuianCtiPrvekOrp2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekOrp2
    {
        public RuianCtiPrvekOrp2ResponseType IszrRuianCtiPrvekOrp2(RuianCtiPrvekOrp2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekOrp2Type, RuianCtiPrvekOrp2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E250k; the request and response type names are built from the action string by dropping the
    /// Iszr prefix and adding Type or ResponseType.
    /// </summary>
    [ISZRCode("E250k", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekParcela2")]
    public class GIszrRuianCtiPrvekParcela2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekParcela2
    {
        public RuianCtiPrvekParcela2ResponseType IszrRuianCtiPrvekParcela2(RuianCtiPrvekParcela2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekParcela2Type, RuianCtiPrvekParcela2ResponseType>(parametry, this);
        }
    }


    /// <summary>
    /// E250l, again a single pass-through with ServerAsync mode.
    /// </summary>
    [ISZRCode("E250l", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekPou2")]
    public class GIszrRuianCtiPrvekPou2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekPou2
    {
        public RuianCtiPrvekPou2ResponseType IszrRuianCtiPrvekPou2(RuianCtiPrvekPou2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekPou2Type, RuianCtiPrvekPou2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E250m; the longest type names in the group, but the call shape is unchanged.
    /// </summary>
    [ISZRCode("E250m", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekRegionSoudrznosti2")]
    public class GIszrRuianCtiPrvekRegionSoudrznosti2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekRegionSoudrznosti2
    {
        public RuianCtiPrvekRegionSoudrznosti2ResponseType IszrRuianCtiPrvekRegionSoudrznosti2(RuianCtiPrvekRegionSoudrznosti2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekRegionSoudrznosti2Type, RuianCtiPrvekRegionSoudrznosti2ResponseType>(parametry, this);
        }
    }


    /// <summary>
    /// E250n, same mode and forwarding as its neighbours.
    /// </summary>
    [ISZRCode("E250n", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekSpravniObvod2")]
    public class GIszrRuianCtiPrvekSpravniObvod2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekSpravniObvod2
    {
        public RuianCtiPrvekSpravniObvod2ResponseType IszrRuianCtiPrvekSpravniObvod2(RuianCtiPrvekSpravniObvod2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekSpravniObvod2Type, RuianCtiPrvekSpravniObvod2ResponseType>(parametry, this);
        }
    }


    /// <summary>
    /// E250o; the response object is whatever SendSOAPRequest returns, with no post-processing
    /// here.
    /// </summary>
    [ISZRCode("E250o", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekStat2")]
    public class GIszrRuianCtiPrvekStat2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekStat2
    {
        public RuianCtiPrvekStat2ResponseType IszrRuianCtiPrvekStat2(RuianCtiPrvekStat2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekStat2Type, RuianCtiPrvekStat2ResponseType>(parametry, this);
        }
    }



    /// <summary>
    /// E250p, ServerAsync.
    /// </summary>
    [ISZRCode("E250p", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekStavebniObjekt2")]
    public class GIszrRuianCtiPrvekStavebniObjekt2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekStavebniObjekt2
    {
        public RuianCtiPrvekStavebniObjekt2ResponseType IszrRuianCtiPrvekStavebniObjekt2(RuianCtiPrvekStavebniObjekt2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekStavebniObjekt2Type, RuianCtiPrvekStavebniObjekt2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E250q; the generic arguments must stay paired with the method's own parameter and return
    /// types.
    /// </summary>
    [ISZRCode("E250q", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekUlice2")]
    public class GIszrRuianCtiPrvekUlice2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekUlice2
    {
        public RuianCtiPrvekUlice2ResponseType IszrRuianCtiPrvekUlice2(RuianCtiPrvekUlice2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekUlice2Type, RuianCtiPrvekUlice2ResponseType>(parametry, this);
        }
    }


    /// <summary>
    /// E250r, same pattern.
    /// </summary>
    [ISZRCode("E250r", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekVusc2")]
    public class GIszrRuianCtiPrvekVusc2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekVusc2
    {
        public RuianCtiPrvekVusc2ResponseType IszrRuianCtiPrvekVusc2(RuianCtiPrvekVusc2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekVusc2Type, RuianCtiPrvekVusc2ResponseType>(parametry, this);
        }
    }


    /// <summary>
    /// E250s, same pattern.
    /// </summary>
    [ISZRCode("E250s", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekZsj2")]
    public class GIszrRuianCtiPrvekZsj2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekZsj2
    {
        public RuianCtiPrvekZsj2ResponseType IszrRuianCtiPrvekZsj2(RuianCtiPrvekZsj2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekZsj2Type, RuianCtiPrvekZsj2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E250t closes the RUIAN letter run; every class from E250f to here uses ServerAsync.
    /// </summary>
    [ISZRCode("E250t", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRuianCtiPrvekVolebniOkrsek2")]
    public class GIszrRuianCtiPrvekVolebniOkrsek2 : GIszrWsAppLogic, IGIszrRuianCtiPrvekVolebniOkrsek2
    {
        public RuianCtiPrvekVolebniOkrsek2ResponseType IszrRuianCtiPrvekVolebniOkrsek2(RuianCtiPrvekVolebniOkrsek2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RuianCtiPrvekVolebniOkrsek2Type, RuianCtiPrvekVolebniOkrsek2ResponseType>(parametry, this);
        }
    }


    /// <summary>
    /// Code E227 breaks the naming rule of the other classes: its request and response types keep
    /// the Iszr prefix (IszrVypisOpravneniPolozkyType), so their names cannot be derived by
    /// dropping the prefix from the action string.
    /// </summary>
    [ISZRCode("E227", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrVypisOpravneniPolozky")]
    public class GIszrVypisOpravneniPolozky : GIszrWsAppLogic, IGIszrVypisOpravneniPolozky
    {
        public IszrVypisOpravneniPolozkyResponseType IszrVypisOpravneniPolozky(IszrVypisOpravneniPolozkyType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<IszrVypisOpravneniPolozkyType, IszrVypisOpravneniPolozkyResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E72 uses ServerSync mode instead of ServerAsync. E72, E75, E78 and E46 are the four
    /// ServerSync classes shown; the send call itself is written the same way regardless of mode.
    /// </summary>
    [ISZRCode("E72", ISZRWsModeBehavior.ServerSync), ISZRSoapAction("IszrOrgKompromitujAifo")]
    public class GIszrOrgKompromitujAifo : GIszrWsAppLogic, IGIszrOrgKompromitujAifo
    {
        public OrgKompromitujAifoResponseType IszrOrgKompromitujAifo(OrgKompromitujAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<OrgKompromitujAifoType, OrgKompromitujAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E75, ServerSync, same forwarding.
    /// </summary>
    [ISZRCode("E75", ISZRWsModeBehavior.ServerSync), ISZRSoapAction("IszrOrgCtiDavkuAifo")]
    public class GIszrOrgCtiDavkuAifo : GIszrWsAppLogic, IGIszrOrgCtiDavkuAifo
    {
        public OrgCtiDavkuAifoResponseType IszrOrgCtiDavkuAifo(OrgCtiDavkuAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<OrgCtiDavkuAifoType, OrgCtiDavkuAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E79 sits among the ServerSync organisation operations but is marked ServerAsync.
    /// </summary>
    [ISZRCode("E79", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrOrgCtiNotifikaceAifo")]
    public class GIszrOrgCtiNotifikaceAifo : GIszrWsAppLogic, IGIszrOrgCtiNotifikaceAifo
    {
        public OrgCtiNotifikaceAifoResponseType IszrOrgCtiNotifikaceAifo(OrgCtiNotifikaceAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<OrgCtiNotifikaceAifoType, OrgCtiNotifikaceAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E78, ServerSync; its code precedes E79 numerically although it is declared after it, so
    /// declaration order does not follow code order.
    /// </summary>
    [ISZRCode("E78", ISZRWsModeBehavior.ServerSync), ISZRSoapAction("IszrOrgCtiZmenyAifo")]
    public class GIszrOrgCtiZmenyAifo : GIszrWsAppLogic, IGIszrOrgCtiZmenyAifo
    {
        public OrgCtiZmenyAifoResponseType IszrOrgCtiZmenyAifo(OrgCtiZmenyAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<OrgCtiZmenyAifoType, OrgCtiZmenyAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E46, ServerSync.
    /// </summary>
    [ISZRCode("E46", ISZRWsModeBehavior.ServerSync), ISZRSoapAction("IszrOrgOdhlasAifo")]
    public class GIszrOrgOdhlasAifo : GIszrWsAppLogic, IGIszrOrgOdhlasAifo
    {
        public OrgOdhlasAifoResponseType IszrOrgOdhlasAifo(OrgOdhlasAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<OrgOdhlasAifoType, OrgOdhlasAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// The only class here marked ServerAsyncNeedReconnect; its method body is still the same
    /// single SendSOAPRequest call as every other class.
    /// </summary>
    [ISZRCode("E45", ISZRWsModeBehavior.ServerAsyncNeedReconnect), ISZRSoapAction("IszrOrgPrihlasAifo")]
    public class GIszrOrgPrihlasAifo : GIszrWsAppLogic, IGIszrOrgPrihlasAifo
    {
        public OrgPrihlasAifoResponseType IszrOrgPrihlasAifo(OrgPrihlasAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<OrgPrihlasAifoType, OrgPrihlasAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E04, ServerAsync; the person-register operations from here on all use ServerAsync.
    /// </summary>
    [ISZRCode("E04", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobAutentizace")]
    public class GIszrRobAutentizace : GIszrWsAppLogic, IGIszrRobAutentizace
    {
        public RobAutentizaceResponseType IszrRobAutentizace(RobAutentizaceType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobAutentizaceType, RobAutentizaceResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E276 and E03 below are separate operations with their own request and response types, not
    /// overloads; the suffix 2 appears in the action string, the type names and the interface name
    /// alike.
    /// </summary>
    [ISZRCode("E276", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiAifo2")]
    public class GIszrRobCtiAifo2 : GIszrWsAppLogic, IGIszrRobCtiAifo2
    {
        public RobCtiAifo2ResponseType IszrRobCtiAifo2(RobCtiAifo2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobCtiAifo2Type, RobCtiAifo2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E03, the unsuffixed counterpart of E276.
    /// </summary>
    [ISZRCode("E03", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiAifo")]
    public class GIszrRobCtiAifo : GIszrWsAppLogic, IGIszrRobCtiAifo
    {
        public RobCtiAifoResponseType IszrRobCtiAifo(RobCtiAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobCtiAifoType, RobCtiAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E15, ServerAsync pass-through.
    /// </summary>
    [ISZRCode("E15", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiEditora")]
    public class GIszrRobCtiEditora : GIszrWsAppLogic, IGIszrRobCtiEditora
    {
        public RobCtiEditoraResponseType IszrRobCtiEditora(RobCtiEditoraType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobCtiEditoraType, RobCtiEditoraResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E277 pairs with E08 below in the same way E276 pairs with E03.
    /// </summary>
    [ISZRCode("E277", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiHromadneAifo2")]
    public class GIszrRobCtiHromadneAifo2 : GIszrWsAppLogic, IGIszrRobCtiHromadneAifo2
    {
        public RobCtiHromadneAifo2ResponseType IszrRobCtiHromadneAifo2(RobCtiHromadneAifo2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobCtiHromadneAifo2Type, RobCtiHromadneAifo2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E08, unsuffixed counterpart of E277.
    /// </summary>
    [ISZRCode("E08", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiHromadneAifo")]
    public class GIszrRobCtiHromadneAifo : GIszrWsAppLogic, IGIszrRobCtiHromadneAifo
    {
        public RobCtiHromadneAifoResponseType IszrRobCtiHromadneAifo(RobCtiHromadneAifoType parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobCtiHromadneAifoType, RobCtiHromadneAifoResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E278 pairs with E05 below; each keeps its own action string and type pair.
    /// </summary>
    [ISZRCode("E278", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiPodleUdaju2")]
    public class GIszrRobCtiPodleUdaju2 : GIszrWsAppLogic, IGIszrRobCtiPodleUdaju2
    {
        public RobCtiPodleUdaju2ResponseType IszrRobCtiPodleUdaju2(RobCtiPodleUdaju2Type parametry)
        {
            return GetConnectionManager().SendSOAPRequest<RobCtiPodleUdaju2Type, RobCtiPodleUdaju2ResponseType>(parametry, this);
        }
    }

    /// <summary>
    /// E05, the last class in the set, forwarding like all the others.
    /// </summary>
    [ISZRCode("E05", ISZRWsModeBehavior.ServerAsync), ISZRSoapAction("IszrRobCtiPodleUdaju")]
    public class GIszrRobCtiPodleUdaju : GIszrWsAppLogic, IGIszrRobCtiPodleUdaju
    {
        public RobCtiPodleUdajuResponseType IszrRobCtiPodleUdaju(RobCtiPodleUdajuType parametry)
        {
            // As everywhere here, the returned reply is passed back unchanged.
            return GetConnectionManager().SendSOAPRequest<RobCtiPodleUdajuType, RobCtiPodleUdajuResponseType>(parametry, this);
        }
    }
}
