/*
 * Reads a queued asynchronous response and turns its payload into typed objects. The public method
 * makes a child GIszrAsyncOdpovedZFronty logic, fetches the raw response through it and passes
 * that response to the internal converter. The converter keeps the raw response and, unless the
 * status is ISZRKo, deserializes each XML element of the async data payload into the interface
 * type named after it. A failure on one element is stored in that element's slot and does not stop
 * the rest.
 */
using Telvovio.General;
using Telvovio.Iszr.Interface;
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Telvovio.Iszr.Server
{
	/// <summary>Méta-data</summary>
	public sealed class GIszrAsyncOdpovedZFrontyGINIS : GIszrWsAppLogic, IGIszrAsyncOdpovedZFrontyGINIS, IGObject
	{
		/// <summary>Zpracovat</summary>
		/// <param name="parametry">Vstupní parametry</param>
		/// <returns>Návrat</returns>
		public IszrAsyncOdpovedZFrontyResponseTypeGINIS IszrAsyncOdpovedZFrontyParsed(IszrAsyncOdpovedZFrontyType parametry)
		{
			LOG.Debug("Vytvářím konektor GIszrAsyncOdpovedZFronty");
			// The sending logic is created as a child of this logic and is used only for this
			// call.
			GIszrAsyncOdpovedZFronty gIszrAsyncOdpovedZFronty = this.CreateChildLogic<GIszrAsyncOdpovedZFronty>();
			LOG.Trace("IszrAsyncOdpovedZFrontyParsed.1");
			IszrAsyncOdpovedZFrontyResponseType response = gIszrAsyncOdpovedZFronty.IszrAsyncOdpovedZFronty(parametry);
			LOG.Trace("IszrAsyncOdpovedZFrontyParsed.2");
			IszrAsyncOdpovedZFrontyResponseTypeGINIS result = IszrAsyncOdpovedZFrontyParsed_Internal(response);
			LOG.Trace("IszrAsyncOdpovedZFrontyParsed.3");
			return result;
		}

		private static object DeserializeISZRXmlElement(XmlElement xmlElement)
		{
			// Rebuilds a standalone document string, an XML declaration line followed by the
			// element's outer XML, so the element can be deserialized on its own.
			StringWriter stringWriter = new StringWriter();
			stringWriter.WriteLine("<?xml version=\"1.0\"?>");
			stringWriter.WriteLine(xmlElement.OuterXml);
			stringWriter.Flush();
			// The element name maps to a type by convention: element "Foo" becomes
			// Telvovio.Iszr.Interface.FooType in the interface assembly. An unknown name yields
			// null rather than an error.
			Type type = Assembly.GetAssembly(typeof(RuianSouboryDatResponseTypeGINIS)).GetType("Telvovio.Iszr.Interface." + xmlElement.LocalName + "Type");
			if (type != null)
			{
				// A serializer for the resolved type is taken from GSerializerFactory and reads
				// the rebuilt string.
				using (StringReader textReader = new StringReader(stringWriter.ToString()))
					return GSerializerFactory.GetXmlSerializer(type).Deserialize(textReader);
			}
			return null;
		}

		/// <summary>Převod do struktury GINIS</summary>
		/// <param name="iszrResult">Vstupní data</param>
		/// <returns></returns>
		internal static IszrAsyncOdpovedZFrontyResponseTypeGINIS IszrAsyncOdpovedZFrontyParsed_Internal(IszrAsyncOdpovedZFrontyResponseType iszrResult)
		{
			try
			{
				IszrAsyncOdpovedZFrontyResponseTypeGINIS frontyResponseTypeGinis = new IszrAsyncOdpovedZFrontyResponseTypeGINIS();
				frontyResponseTypeGinis.IszrResult = iszrResult;
				// These checks throw specific GExceptions, but the catch below wraps each of them
				// as the inner exception of code 24700012.
				if (iszrResult == null)
					throw new GException(24700013, 24750011);
				if (iszrResult.OdpovedInfo == null)
					throw new GException(24700014, 24750012);
				if (iszrResult.OdpovedInfo.Status == null)
					throw new GException(24700015, 24750013);
				// When the status is ISZRKo no payload is parsed, and ObjectResults keeps whatever
				// value the new result object has.
				if (iszrResult.OdpovedInfo.Status.VysledekKod != VysledekKodType.ISZRKo)
				{
					AsyncDotazDataResponseType dotazDataResponseType = null;
					// Item can hold types other than AsyncDotazDataResponseType. The as cast then
					// gives null and nothing is parsed.
					if (iszrResult != null && iszrResult.IszrOdpoved != null && iszrResult.IszrOdpoved.IszrAsyncOdpovedZFrontyDataResponse != null && iszrResult.IszrOdpoved.IszrAsyncOdpovedZFrontyDataResponse.Item != null)
						dotazDataResponseType = iszrResult.IszrOdpoved.IszrAsyncOdpovedZFrontyDataResponse.Item as AsyncDotazDataResponseType;
					if (dotazDataResponseType != null && dotazDataResponseType.Any != null)
					{
						// One slot per element, in the same order. For example, three elements
						// fill ObjectResults[0] to [2].
						frontyResponseTypeGinis.ObjectResults = new object[dotazDataResponseType.Any.Length];
						for (int index = 0; index < dotazDataResponseType.Any.Length; ++index)
						{
							try
							{
								frontyResponseTypeGinis.ObjectResults[index] = GIszrAsyncOdpovedZFrontyGINIS.DeserializeISZRXmlElement(dotazDataResponseType.Any[index]);
							}
							catch (Exception ex)
							{
								// Each slot can therefore hold a deserialized object, null for an
								// unknown element name, or the Exception thrown for that element,
								// so callers must check the type of each entry.
								frontyResponseTypeGinis.ObjectResults[index] = ex;
							}
						}
					}
				}
				return frontyResponseTypeGinis;
			}
			catch (Exception ex)
			{
				// Every failure, including the null checks above, reaches the caller as this one
				// GException with the cause inside.
				throw new GException(24700012, 24750010, ex);
			}
		}

		private static readonly IGLogger LOG = GLogManager.CurrentClassLogger();
	}
}
