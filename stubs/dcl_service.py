#!/usr/bin/env python3
"""Stand-in for the tax authority's digital client register (DCL) service, which can't be had here.

A local HTTP service on the loopback address that keeps the clients in memory and answers in the
shapes that src/Dcl/DclApiClient.cs sends and reads (ResponseDoc and RequestedDoc, no root namespace).
Run:  python3 stubs/dcl_service.py PORT      then point DclOptions.BaseUrl at http://127.0.0.1:PORT
"""
import itertools
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

DCRUDT = "http://www.aade.gr/myDATA/dcrudt/v1.0"
# the element order of UpdateClientType (its Order values)
UPDATE_ORDER = ["initialDclId", "clientServiceType", "entryCompletion", "providedServiceCategory", "invoiceKind",
                "updateUniqueId", "providedServiceCategoryOther", "serviceStartDateTime", "serviceEndDateTime",
                "mixedService"]

ids = itertools.count(1)
clients, updates, correlations, cancelled = {}, {}, {}, set()
lock = threading.Lock()


def strip(element):
    for e in element.iter():
        e.tag = e.tag.split("}")[-1]
    return element


def number(element, name):
    child = element.find(name)
    try:
        return int(child.text)
    except (AttributeError, TypeError, ValueError):
        return None


def known(dcl_id):
    return dcl_id in clients and dcl_id not in cancelled


def success(field):
    return "Success", field, next(ids), None


def unknown(dcl_id):
    return "ValidationError", None, None, ("101", f"Unknown DCL id {dcl_id}")


def response_doc(items):
    doc = ET.Element("ResponseDoc")
    for index, (status, field, value, error) in enumerate(items, 1):
        item = ET.SubElement(doc, "response")
        ET.SubElement(item, "index").text = str(index)
        ET.SubElement(item, "statusCode").text = status
        if field:
            ET.SubElement(item, field).text = str(value)
        if error:
            e = ET.SubElement(ET.SubElement(item, "errors"), "error")
            ET.SubElement(e, "message").text = error[1]
            ET.SubElement(e, "code").text = error[0]
    return doc


def send_client(client):
    result = success("newClientDclID")
    client.insert(0, ET.Element("idDcl"))
    client[0].text = str(result[2])
    clients[result[2]] = client
    return result


def linked(element, link, field, id_tag, store):
    """An update or correlation of a known client: stored under a new id, written into id_tag."""
    linked_id = number(element, link)
    if not known(linked_id):
        return unknown(linked_id)
    result = success(field)
    ET.SubElement(element, id_tag).text = str(result[2])
    store[result[2]] = element
    return result


def cancel(dcl_id):
    if not known(dcl_id):
        return unknown(dcl_id)
    cancelled.add(dcl_id)
    return success("cancellationID")


def requested_doc(low, high):
    doc = ET.Element("RequestedDoc")
    inside = lambda items: [e for i, e in sorted(items.items()) if i >= low and (high is None or i <= high)]
    doc.extend(e for e in inside(clients) if number(e, "idDcl") not in cancelled)
    for update in inside(updates):
        # the update's elements stand in the update namespace, as UpdateClientType reads them
        element = ET.SubElement(doc, "updateClient")
        for child in sorted(update, key=lambda e: UPDATE_ORDER.index(e.tag) if e.tag in UPDATE_ORDER else 99):
            ET.SubElement(element, f"{{{DCRUDT}}}{child.tag}").text = child.text
    doc.extend(inside(correlations))
    return doc


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, doc=None):
        body = ET.tostring(doc, encoding="utf-8", xml_declaration=True) if doc is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def endpoint(self):
        if not (self.headers.get("aade-user-id") and self.headers.get("ocp-apim-subscription-key")):
            self.reply(401)
            return None, None
        url = urlparse(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        return url.path.rsplit("/", 1)[-1], query

    def do_POST(self):
        name, query = self.endpoint()
        if name is None:
            return
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        with lock:
            if name == "CancelClient":
                return self.reply(200, response_doc([cancel(int(query.get("DCLID", "0")))]))
            doc = strip(ET.fromstring(body))
            if name == "SendClient":
                return self.reply(200, response_doc([send_client(e) for e in doc.findall("newDigitalClient")]))
            if name == "UpdateClient":
                return self.reply(200, response_doc([linked(e, "initialDclId", "updatedClientDclID", "updateUniqueId", updates)
                                                 for e in doc.findall("updateClient")]))
            if name == "ClientCorrelations":
                return self.reply(200, response_doc([linked(e, "correlatedDCLids", "clientCorrelationID", "correlateId", correlations)
                                                 for e in doc.findall("clientCorrelation")]))
        self.reply(404)

    def do_GET(self):
        name, query = self.endpoint()
        if name is None:
            return
        if name != "RequestClients":
            return self.reply(404)
        high = query.get("maxdclid")
        with lock:
            self.reply(200, requested_doc(int(query.get("DCLID", "0")), int(high) if high else None))


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8095
    print(f"DCL stand-in on http://127.0.0.1:{port}", flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
