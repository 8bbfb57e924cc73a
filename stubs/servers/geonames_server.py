#!/usr/bin/env python3
# Stands in for the GeoNames postal-code web service (api.geonames.org / ws.geonames.org) that
# 007's GeoNamesClient (postalCodeSearchJSON) and 008's GeoServices (postalCodeLookupJSON) call.
# Answers from geonames_data.json, on 127.0.0.1 only, in the JSON shape of the real service.
#   python3 stubs/servers/geonames_server.py PORT
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "geonames_data.json")

# Fields returned per style, as the service's style parameter selects them.
STYLE_FIELDS = {
    "short": ["postalCode", "placeName", "countryCode", "lat", "lng"],
    "medium": ["postalCode", "placeName", "countryCode", "lat", "lng", "adminCode1", "adminName1"],
    "long": ["postalCode", "placeName", "countryCode", "lat", "lng", "adminCode1", "adminName1",
             "adminCode2", "adminName2"],
}


def load_places():
    with open(DATA, encoding="utf-8") as f:
        return json.load(f)["postalCodes"]


def shaped(place, style):
    fields = STYLE_FIELDS.get(style)
    return {k: v for k, v in place.items() if (fields is None or k in fields) and v != ""}


def search(places, q):
    """postalCodeSearchJSON: exact or prefix match on postal code and/or place name."""
    code, code_sw = q.get("postalcode", ""), q.get("postalcode_startsWith", "")
    name, name_sw = q.get("placename", "").lower(), q.get("placename_startsWith", "").lower()
    if not (code or code_sw or name or name_sw):
        return {"status": {"message": "missing parameter postalcode or placename", "value": 14}}
    countries = [c.upper() for c in q.get("country", "").split(",") if c]
    hits = [p for p in places
            if (not code or p["postalCode"] == code)
            and (not code_sw or p["postalCode"].startswith(code_sw))
            and (not name or p["placeName"].lower() == name)
            and (not name_sw or p["placeName"].lower().startswith(name_sw))
            and (not countries or p["countryCode"] in countries)]
    bias = q.get("countryBias", "").upper()
    if bias:
        hits.sort(key=lambda p: p["countryCode"] != bias)
    max_rows = int(q.get("maxRows") or 10)
    style = (q.get("style") or "medium").lower()
    return {"postalCodes": [shaped(p, style) for p in hits[:max_rows]]}


def lookup(places, q):
    """postalCodeLookupJSON: the places of one postal code, optionally within one country."""
    code, country = q.get("postalcode", ""), q.get("country", "").upper()
    if not code:
        return {"status": {"message": "missing parameter postalcode", "value": 14}}
    hits = [shaped(p, "long") for p in places
            if p["postalCode"] == code and (not country or p["countryCode"] == country)]
    return {"postalcodes": hits[:int(q.get("maxRows") or 20)]}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        operation = {"/postalCodeSearchJSON": search, "/postalCodeLookupJSON": lookup}.get(url.path)
        if operation is None:
            self.send_error(404)
            return
        body = json.dumps(operation(load_places(), q), ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    do_POST = do_GET


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8082
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
