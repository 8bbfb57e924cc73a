#!/usr/bin/env python3
# Stands in for the geo web services that MeteoSyn (009) calls under its setting GeoServices
# (GeoWebServices, PostalCodeSearch, CitySearcher): postal codes, city search, time zone, altitude,
# country code, state, nearest place and country bounding boxes; and, as a plain stand-in for the
# map page's renderer host, a blank page under /map/ (MeteoSyn's setting MapUrl). Answers from
# geoservices_data.json, on 127.0.0.1 only, in the JSON shapes MeteoSyn reads.
#   python3 stubs/servers/geoservices_server.py PORT
import json
import math
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "geoservices_data.json")
MAP_PAGE = "<html><head><title>MeteoSyn map</title></head><body><p>No map renderer here.</p></body></html>"


def load():
    with open(DATA, encoding="utf-8") as f:
        return json.load(f)


def distance(lat1, lon1, lat2, lon2):
    """Great-circle distance in km."""
    p1, p2 = math.radians(lat1), math.radians(lat2)
    dp, dl = p2 - p1, math.radians(lon2 - lon1)
    a = math.sin(dp / 2) ** 2 + math.cos(p1) * math.cos(p2) * math.sin(dl / 2) ** 2
    return 6371 * 2 * math.asin(math.sqrt(a))


def nearest(data, lat, lon):
    return min(data["places"], key=lambda p: distance(lat, lon, p["lat"], p["lng"]))


def inside(country, lat, lon):
    return country["South"] <= lat <= country["North"] and country["West"] <= lon <= country["East"]


def country_at(data, lat, lon):
    """The country of the nearest place if its box holds the point, else the smallest box that does."""
    boxes = [c for c in data["countries"] if inside(c, lat, lon)]
    if not boxes:
        return None
    near = nearest(data, lat, lon)["countryCode"]
    for c in boxes:
        if c["countryCode"] == near:
            return c
    return min(boxes, key=lambda c: (c["East"] - c["West"]) * (c["North"] - c["South"]))


def not_found(message):
    return {"status": {"message": message, "value": 15}}


def postal_codes(data, country, code):
    hits = [p for p in data["places"] if p["countryCode"] == country.upper() and p["postalCode"] == code]
    return {"postalCodes": [{k: p[k] for k in ("postalCode", "placeName", "countryCode", "adminName1", "lat", "lng")} for p in hits]}


def cities(data, country, name):
    hits = [p for p in data["places"]
            if p["countryCode"] == country.upper() and p["placeName"].lower().startswith(name.lower())]
    return {"geonames": [{"name": p["placeName"], "lat": p["lat"], "lng": p["lng"], "countryCode": p["countryCode"]} for p in hits]}


def timezone(data, lat, lon):
    c = country_at(data, lat, lon)
    if c is None:
        return not_found("no timezone information found for lat/lng")
    return {"gmtOffset": c["gmtOffset"], "countryCode": c["countryCode"], "lat": lat, "lng": lon}


def topo(data, lat, lon):
    return {"gtopo30": nearest(data, lat, lon)["alt"], "lat": lat, "lng": lon}


def subdivision(data, lat, lon):
    c = country_at(data, lat, lon)
    if c is None:
        return not_found("no country subdivision found for lat/lng")
    places = [p for p in data["places"] if p["countryCode"] == c["countryCode"]]
    state = min(places, key=lambda p: distance(lat, lon, p["lat"], p["lng"]))["adminName1"] if places else ""
    return {"countryCode": c["countryCode"], "adminName1": state}


def near_by(data, lat, lon):
    p = nearest(data, lat, lon)
    return {"geonames": [{"name": p["placeName"], "countryCode": p["countryCode"], "lat": p["lat"], "lng": p["lng"]}]}


def boundings(data, iso2):
    keys = ("countryCode", "countryName", "capital", "West", "North", "East", "South")
    return {"geonames": [{k: c[k] for k in keys} for c in data["countries"] if not iso2 or c["countryCode"] == iso2.upper()]}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        parts = [unquote(p) for p in urlsplit(self.path).path.split("/")[1:]]
        if parts and parts[0] == "map":
            self.answer(MAP_PAGE, "text/html")
            return
        if len(parts) < 2 or parts[0] != "geoservices":
            self.send_error(404)
            return
        data, op, args = load(), parts[1], parts[2:]
        try:
            if op == "searchpostalcodesforcountry" and len(args) == 2:
                result = postal_codes(data, args[0], args[1])
            elif op == "searchcity" and len(args) == 2:
                result = cities(data, args[0], args[1])
            elif op == "Boundings":
                result = boundings(data, args[0] if args else "")
            elif op in ("timezone", "topo", "CountrySubdivision", "FindNearBy", "CountryCode") and len(args) == 2:
                lat, lon = float(args[0]), float(args[1])
                if op == "CountryCode":
                    c = country_at(data, lat, lon)
                    self.answer((c["countryCode"] if c else "ERR:15:no country code found") + "\r\n", "text/plain")
                    return
                result = {"timezone": timezone, "topo": topo, "CountrySubdivision": subdivision, "FindNearBy": near_by}[op](data, lat, lon)
            else:
                self.send_error(404)
                return
        except ValueError:
            self.send_error(400)
            return
        self.answer(json.dumps(result, ensure_ascii=False), "application/json")

    def answer(self, text, content_type):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type + "; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8084
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
