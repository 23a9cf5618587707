/*
 * Sends one invoice XML, with optional file attachments, to the portal through EibSender, using
 * the access data that ConnectToWebService stored. When the debug folder taken from IEibStamm at
 * construction (or set later by SetDebugPath) is not empty, deliveries are flagged as test and the
 * request and response are serialized to numbered XML files there. A failed send sets the
 * StopProcessing flag, which nothing in this class resets, so callers can end a batch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using EIB.EIBService;
using EIB.Engine.Interfaces;
using EIB.Properties;
using LorleVel;
using RalbeDor;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using EIB.EIBService.EibServiceReference;

namespace EIB.Engine;

public class EibService(IEibStamm eibStamm) : IPublisher
{
    readonly EibSyncState syncState = new();
    private RalbeDor.Zugangsdaten zugangsdaten;
    private string debugPath = eibStamm.DebugPath;
    int cnt;
    bool stopProcessing = false;
    private IObserver observer;

    public bool TestMode { get { return !string.IsNullOrEmpty(debugPath); } }
    public bool StopProcessing { get { return stopProcessing; } }

    public bool ConnectToWebService(Zugangsdaten zugangsdaten)
    {
        this.zugangsdaten = zugangsdaten;
        // No connection is made here; the result only reports whether user and password are both
        // non-empty.
        return !string.IsNullOrEmpty(zugangsdaten.User) && !string.IsNullOrEmpty(zugangsdaten.Password);
    }

    public void SetDebugPath(string debugpath)
    {
        debugPath = debugpath;
    }

    public EibResponse SyncRechnung(string xmlFileName, List<FileInfo> additionalAttachments)
    {
        var settings = new DeliverySettingsType
        {
            test = TestMode,
            TechnicalContact = Resources.PR_WINCHIMMAIL
        };
        return InternalSendRechnung(xmlFileName, settings, additionalAttachments);
    }

    private EibResponse InternalSendRechnung(string xmlFileName, DeliverySettingsType settings, List<FileInfo> additionalAttachments)
    {
        // The invoice bytes come from SaveToByteArray on the file name and are labelled with the
        // UTF-8 encoding name.
        var delivery = new DeliveryType()
        {
            Invoice = new DeliveryInvoiceType()
            {
                Value = xmlFileName.SaveToByteArray(),
                encoding = EibConstants.DEFAULT_INVOICE_ENCODING.BodyName,
            },
            Settings = settings
        };

        if (additionalAttachments != null)
        {
            InternalAddAttachment(delivery, additionalAttachments);
        }

        try
        {
            // The debug writes sit inside the try, so a failing serialization is handled like a
            // failed send.
            this.StoreXmlDebugData(delivery, "Delivery_Request");
            var result = EibSender.Send(delivery, zugangsdaten);
            this.StoreXmlDebugData(result, "Delivery_Response");
            return result;
        }
        catch (Exception exception)
        {
            stopProcessing = true;
            return new EibResponse(exception);
        }
    }

    private void InternalAddAttachment(DeliveryType delivery, List<FileInfo> additionalAttachments)
    {
        var atts = new List<DeliveryEmbeddedAttachmentType>();
        foreach (var item in additionalAttachments)
        {
            var att = new DeliveryEmbeddedAttachmentType
            {
                encoding = EibConstants.DEFAULT_INVOICE_ENCODING.WebName,
                Value = item.FullName.SaveToByteArray(),
                name = Path.GetFileName(item.Name)
            };
            atts.Add(att);
        }
        delivery.EmbeddedAttachment = atts.ToArray();
    }

    private void StoreXmlDebugData(object data, string name)
    {
        if (string.IsNullOrEmpty(debugPath))
        {
            return;
        }
        if (!Directory.Exists(debugPath))
        {
            Directory.CreateDirectory(debugPath);
        }
        var serializer = new XmlSerializer(data.GetType());
        // cnt is incremented before use, so the first send writes EIB_1_Delivery_Request.xml and
        // then EIB_2_Delivery_Response.xml.
        using var textWriter = new StreamWriter(Path.Combine(debugPath, "EIB_" + ++cnt + "_" + name) + ".xml");
        serializer.Serialize(textWriter, data);
    }

    public void RegisterObserver(IObserver obsrv)
    {
        // Holds a single observer; registering another replaces it, and RemoveObserver clears it
        // only for the one currently held.
        observer = obsrv;
    }

    public void RemoveObserver(IObserver obsrv)
    {
        if (observer == obsrv)
        {
            observer = null;
        }
    }

    public object GetState()
    {
        return syncState;
    }
}

/// <summary>
/// Mutable holder that GetState returns as is, so callers share the same instance.
/// </summary>
public class EibSyncState
{
    public int MessId;
    public RecordRechnung Rechnung;
    public string Message;
    public string Details;
    public RecordLeistungsabrechnung Leistungsabrechnung;
}
