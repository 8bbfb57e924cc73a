#!/usr/bin/env python3
# Stands in for the CleanPowerFinance estimator SOAP service that 007's
# CleanPowerFinance.GetElectricRatesFor(zip) calls through EstimatorWebServiceSoapClient: the
# operation GetElectricRateList (SOAP 1.1, document/literal), answered with a DataSet (inline
# schema + diffgram) of the rates of the utilities serving the ZIP code, from
# cleanpowerfinance_data.json. On 127.0.0.1 only; any other operation gets a SOAP fault.
#   python3 stubs/servers/cleanpowerfinance_server.py PORT
import json
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "cleanpowerfinance_data.json")
NS = "http://www.clean-power.com"
COLUMNS = ["cityName", "electricRateName", "utilityDescription", "electricRateDescription",
           "rateDescription", "meteringType", "defaultRate", "utilityName", "electricRateFlag"]
ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope '
            'xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>{}</soap:Body>'
            '</soap:Envelope>')


def rate_rows(zip_code):
    with open(DATA, encoding="utf-8") as f:
        utilities = json.load(f)["utilities"]
    for u in utilities:
        if zip_code in u["zips"]:
            for r in u["rates"]:
                yield dict(r, cityName=u["zips"][zip_code], utilityName=u["utilityName"],
                           utilityDescription=u["utilityDescription"])


def dataset(rows):
    """A DataSet as the .NET XmlSerializer writes it: inline XSD, then the diffgram."""
    fields = "".join('<xs:element name="%s" type="xs:string" minOccurs="0" />' % c for c in COLUMNS)
    schema = ('<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" '
              'xmlns:msdata="urn:schemas-microsoft-com:xml-msdata"><xs:element name="NewDataSet" '
              'msdata:IsDataSet="true" msdata:UseCurrentLocale="true"><xs:complexType>'
              '<xs:choice minOccurs="0" maxOccurs="unbounded"><xs:element name="Table">'
              '<xs:complexType><xs:sequence>' + fields + '</xs:sequence></xs:complexType>'
              '</xs:element></xs:choice></xs:complexType></xs:element></xs:schema>')
    tables = "".join(
        '<Table diffgr:id="Table%d" msdata:rowOrder="%d">%s</Table>'
        % (i + 1, i, "".join("<%s>%s</%s>" % (c, escape(row[c]), c) for c in COLUMNS))
        for i, row in enumerate(rows))
    return (schema + '<diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" '
            'xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1"><NewDataSet xmlns="">'
            + tables + '</NewDataSet></diffgr:diffgram>')


def get_electric_rate_list(request):
    zip_code = request.findtext("{%s}zipCode" % NS, "").strip()
    zip_code = zip_code.zfill(5) if zip_code.isdigit() else zip_code
    return ('<GetElectricRateListResponse xmlns="%s"><GetElectricRateListResult>%s'
            '</GetElectricRateListResult></GetElectricRateListResponse>'
            % (NS, dataset(list(rate_rows(zip_code)))))


OPERATIONS = {"GetElectricRateList": get_electric_rate_list}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            soap_body = ET.fromstring(body).find("{http://schemas.xmlsoap.org/soap/envelope/}Body")
            request = list(soap_body)[0]
            name = request.tag.split("}")[-1]
            status, reply = 200, OPERATIONS[name](request)
        except Exception as e:  # unknown operation or unreadable request: a SOAP fault
            status, reply = 500, ('<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s'
                                  '</faultstring></soap:Fault>' % escape(repr(e)))
        data = ENVELOPE.format(reply).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8083
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
