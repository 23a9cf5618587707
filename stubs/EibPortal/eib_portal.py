#!/usr/bin/env python3
"""Stand-in for the e-invoice portal's delivery web service (ER>B, EibConstants.EIBSERVICE_ENDPOINT).

Serves the one SOAP 1.1 operation eibTransfer calls (EibSender / EibServiceReference) on 127.0.0.1:
a Delivery with the WS-Security user name and password, the ebInterface 6.1 invoice (base64), its
embedded attachments and the settings (test flag). It checks the login against the accounts given,
checks the invoice the way the portal refuses invoices (format, required fields, sums, order
positions, invoice number already delivered by this biller) and answers with a DeliveryResponse:
Success with a new document id (the invoice and attachments are stored under --store, test
deliveries under --store/test), or Error with one ErrorDetail per fault. A wrong login gets the
SOAP fault "Authentication Failure".

  python3 eib_portal.py --port 8089 --user USER:PASSWORD [--user ...] [--store DIR] [--delay SECONDS]
(--port 0 takes a free port; --delay answers each delivery that much later, like a slow portal)
Point the program at it with the setting EIB_ENDPOINT=http://127.0.0.1:8089/erb
"""
import argparse, base64, http.server, itertools, os, re, time, xml.etree.ElementTree as ET
from decimal import Decimal
from xml.sax.saxutils import escape as esc

NS = "http://erb.gv.at/ws/delivery/v2"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"
EB = "http://www.ebinterface.at/schema/6p1/"
counter = itertools.count(1)
delivered = set()


def find(node, path):
    return node.find(path, {"eb": EB}) if node is not None else None


def text(node, path):
    n = find(node, path)
    return (n.text or "").strip() if n is not None else ""


def check_invoice(data):
    """Returns (biller, number, errors) for an ebInterface 6.1 invoice."""
    try:
        inv = ET.fromstring(data)
    except ET.ParseError as e:
        return None, None, [("E001", "Invoice", "Rechnung ist kein gültiges XML: %s" % e)]
    if inv.tag != "{%s}Invoice" % EB:
        return None, None, [("E002", "Invoice", "Rechnung ist nicht im Format ebInterface 6.1")]
    errors = []
    required = {
        "InvoiceNumber": "eb:InvoiceNumber", "InvoiceDate": "eb:InvoiceDate",
        "Biller/VATIdentificationNumber": "eb:Biller/eb:VATIdentificationNumber",
        "Biller/InvoiceRecipientsBillerID": "eb:Biller/eb:InvoiceRecipientsBillerID",
        "InvoiceRecipient/OrderReference/OrderID": "eb:InvoiceRecipient/eb:OrderReference/eb:OrderID",
        "InvoiceRecipient/Address/Name": "eb:InvoiceRecipient/eb:Address/eb:Name",
    }
    for field, path in required.items():
        if not text(inv, path):
            errors.append(("E010", field, "Pflichtfeld %s fehlt" % field))
    items = inv.findall("eb:Details/eb:ItemList/eb:ListLineItem", {"eb": EB})
    if not items:
        errors.append(("E011", "Details", "Rechnung ohne Positionen"))
    order = text(inv, "eb:InvoiceRecipient/eb:OrderReference/eb:OrderID")
    if re.fullmatch(r"\d{10}", order):
        for item in items:
            if not text(item, "eb:InvoiceRecipientsOrderReference/eb:OrderPositionNumber"):
                errors.append(("E020", "ListLineItem/InvoiceRecipientsOrderReference",
                               "Position %s ohne Bestellpositionsnummer" % text(item, "eb:PositionNumber")))
    try:
        lines = sum(Decimal(text(i, "eb:LineItemAmount")) for i in items)
        taxes = inv.findall("eb:Tax/eb:TaxItem", {"eb": EB})
        taxable = sum(Decimal(text(t, "eb:TaxableAmount")) for t in taxes)
        gross = sum(Decimal(text(t, "eb:TaxableAmount")) + Decimal(text(t, "eb:TaxAmount")) for t in taxes)
        if lines != taxable:
            errors.append(("E030", "Tax", "Summe der Positionen %s ungleich Steuerbasis %s" % (lines, taxable)))
        if Decimal(text(inv, "eb:TotalGrossAmount")) != gross:
            errors.append(("E031", "TotalGrossAmount", "Gesamtbetrag %s ungleich %s" % (text(inv, "eb:TotalGrossAmount"), gross)))
    except ArithmeticError:
        errors.append(("E032", "Details", "Ungültiger Betrag"))
    if not text(inv, "eb:PaymentMethod/eb:UniversalBankTransaction/eb:BeneficiaryAccount/eb:IBAN"):
        errors.append(("E010", "PaymentMethod/BeneficiaryAccount/IBAN", "Pflichtfeld IBAN fehlt"))
    return text(inv, "eb:Biller/eb:VATIdentificationNumber"), text(inv, "eb:InvoiceNumber"), errors


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="%s"><s:Body>%s</s:Body></s:Envelope>'
            % (SOAP, body)).encode("utf-8")



class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        time.sleep(self.server.delay)
        status, answer = 200, None
        try:
            env = ET.fromstring(data)
            token = env.find(".//{%s}UsernameToken" % WSSE)
            user = token.findtext("{%s}Username" % WSSE) if token is not None else None
            pw = token.findtext("{%s}Password" % WSSE) if token is not None else None
            # by local name: WCF on Mono writes the Delivery element itself without the namespace
            delivery = next((n for n in env.iter() if n.tag.rsplit("}", 1)[-1] == "Delivery"), None)
            if self.server.accounts.get(user) != pw or user is None:
                status, answer = 500, envelope('<s:Fault><faultcode>s:Client</faultcode>'
                                               '<faultstring>Authentication Failure</faultstring></s:Fault>')
            elif delivery is None:
                status, answer = 500, envelope('<s:Fault><faultcode>s:Client</faultcode>'
                                               '<faultstring>Keine Delivery im Aufruf</faultstring></s:Fault>')
            else:
                # the answer's outer element takes the namespace the Delivery element came in
                inner = self.deliver(delivery)
                if delivery.tag == "Delivery":
                    answer = envelope('<DeliveryResponse>%s</DeliveryResponse>' % inner.replace(">", ' xmlns="%s">' % NS, 1))
                else:
                    answer = envelope('<DeliveryResponse xmlns="%s">%s</DeliveryResponse>' % (NS, inner))
        except ET.ParseError as e:
            status, answer = 400, envelope('<s:Fault><faultcode>s:Client</faultcode><faultstring>%s</faultstring></s:Fault>' % esc(str(e)))
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def deliver(self, delivery):
        invoice = base64.b64decode(delivery.findtext("{%s}Invoice" % NS) or "")
        settings = delivery.find("{%s}Settings" % NS)
        test = settings is not None and settings.get("test") == "true"
        biller, number, errors = check_invoice(invoice)
        if not errors and not test and (biller, number) in delivered:
            errors.append(("E040", "InvoiceNumber", "Rechnung %s wurde bereits eingebracht" % number))
        if errors:
            details = "".join("<ErrorDetail><ErrorCode>%s</ErrorCode><Field>%s</Field><Message>%s</Message></ErrorDetail>"
                              % (c, esc(f), esc(m)) for c, f, m in errors)
            return '<Error>%s</Error>' % details
        doc_id = "%s%06d" % ("TEST-" if test else "ERB-", next(counter))
        folder = os.path.join(self.server.store, "test" if test else "", doc_id)
        os.makedirs(folder, exist_ok=True)
        with open(os.path.join(folder, "invoice.xml"), "wb") as f:
            f.write(invoice)
        for att in delivery.findall("{%s}EmbeddedAttachment" % NS):
            with open(os.path.join(folder, os.path.basename(att.get("name") or "attachment")), "wb") as f:
                f.write(base64.b64decode(att.text or ""))
        if not test:
            delivered.add((biller, number))
        return '<Success><DocumentID>%s</DocumentID></Success>' % doc_id

    def log_message(self, fmt, *args):
        print("eib_portal: " + fmt % args, flush=True)


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=8089)
    ap.add_argument("--user", action="append", default=[], help="USER:PASSWORD")
    ap.add_argument("--store", default="eib_portal_store")
    ap.add_argument("--delay", type=float, default=0)
    a = ap.parse_args()
    server = http.server.ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    server.accounts = dict(u.split(":", 1) for u in a.user)
    server.store = a.store
    server.delay = a.delay
    print("eib_portal: listening on http://127.0.0.1:%d/erb" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
