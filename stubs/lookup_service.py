#!/usr/bin/env python3
"""Stand-in for the VeldeDex address web service, which can't be reached from here.

A SOAP 1.1 server on 127.0.0.1 that answers ByPostCode, AddressByID and FindAccountNo from
addresses.csv and accounts.txt beside it, read anew at each call.
Usage: lookup_service.py [port]   (8731 by default, where App.config points)
"""
import csv
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.etree import ElementTree
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
SERVICE = "http://www.addressfinder.example/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
PARTS = ["OrganisationName", "BuildingNumber", "SubbuildingName", "BuildingName", "ThoroughfareName",
         "ThoroughfareDescriptor", "DependentLocality", "Posttown"]


def addresses():
    with open(os.path.join(HERE, "addresses.csv"), newline="") as f:
        return list(csv.DictReader(f))


def accounts():
    with open(os.path.join(HERE, "accounts.txt")) as f:
        return {line.strip() for line in f if line.strip()}


def squash(postcode):
    return postcode.replace(" ", "").upper()


def elements(pairs):
    return "".join(f"<{name}>{escape(value)}</{name}>" for name, value in pairs)


def description(a):
    street = " ".join(p for p in (a["BuildingNumber"], a["ThoroughfareName"], a["ThoroughfareDescriptor"]) if p)
    parts = (a["OrganisationName"], a["SubbuildingName"], a["BuildingName"], street, a["DependentLocality"], a["Posttown"])
    return ", ".join(p for p in parts if p)


def by_post_code(postcode="", accountNo=""):
    if accountNo.strip() not in accounts():
        results = [[("ErrorMessage", "Account No " + accountNo + " is not registered with this service.")]]
    else:
        results = [[("id", a["id"]), ("Description", description(a))]
                   for a in addresses() if squash(a["Postcode"]) == squash(postcode)]
    return "<Results>" + "".join("<InterimResult>" + elements(r) + "</InterimResult>" for r in results) + "</Results>"


def address_by_id(id=""):
    results = ""
    for a in addresses():
        if a["id"] == id.strip():
            outcode, incode = a["Postcode"].split()
            parts = [(name, a[name]) for name in PARTS]
            parts[1] = ("BuildingNumber", a["BuildingNumber"] or "0")
            results += "<AddressResult>" + elements(parts + [("Outcome", outcode), ("Incode", incode)]) + "</AddressResult>"
    return "<Results>" + results + "</Results>"


def find_account_no(accountNo=""):
    return escape(accountNo.strip()) if accountNo.strip() in accounts() else "0"


OPERATIONS = {"ByPostCode": by_post_code, "AddressByID": address_by_id, "FindAccountNo": find_account_no}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        envelope = ElementTree.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        call = envelope.find(f"{{{SOAP}}}Body")[0]
        name = call.tag.split("}")[-1]
        if name not in OPERATIONS:
            self.send_error(400, "no such operation: " + name)
            return
        args = {child.tag.split("}")[-1]: child.text or "" for child in call}
        body = (f'<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="{SOAP}"><soap:Body>'
                f'<{name}Response xmlns="{SERVICE}"><{name}Result>{OPERATIONS[name](**args)}</{name}Result>'
                f'</{name}Response></soap:Body></soap:Envelope>').encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8731), Handler).serve_forever()
