#!/usr/bin/env python3
"""Stand-in for the LORMEREL web API, serving on this machine the endpoints that the program
calls, from its own data file (data.json beside it, or --data):

  POST parametrage/api/ParametresGeneraux/all-lazy  -> {"models": the general settings}
  POST lormerel/api/RefPrefixeTelecom/all-lazy      -> {"models": the telecom prefix rules}
  POST lormerel/api/MigrationContact/...            -> records the body, one JSON line a call,
                                                       in the --journal file, and returns it

    python3 stubs/api/lormerel_api.py [--port 5080] [--journal migrations.jsonl]
"""
import argparse, json, os
from http.server import HTTPServer, BaseHTTPRequestHandler

LISTES = {"/parametrage/api/ParametresGeneraux/all-lazy": "ParametresGeneraux",
          "/lormerel/api/RefPrefixeTelecom/all-lazy": "RefPrefixeTelecom"}

def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=5080)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"))
    parser.add_argument("--journal", default="migrations.jsonl")
    args = parser.parse_args()
    with open(args.data, encoding="utf-8") as f:
        data = json.load(f)

    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
            if self.path in LISTES:
                self.send_json(200, {"codeRs": "0", "messageRs": "msgSuccessful", "models": data[LISTES[self.path]]})
            elif self.path.startswith("/lormerel/api/MigrationContact/"):
                model = json.loads(body or "null")
                with open(args.journal, "a", encoding="utf-8") as journal:
                    journal.write(json.dumps(model, ensure_ascii=False) + "\n")
                self.send_json(200, {"codeRs": "0", "messageRs": "msgSuccessfulSaving", "model": model})
            else:
                self.send_json(404, {"codeRs": "1", "messageRs": "Ressource introuvable"})

        def send_json(self, status, value):
            payload = json.dumps(value, ensure_ascii=False).encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(payload)))
            self.end_headers()
            self.wfile.write(payload)

    server = HTTPServer(("localhost", args.port), Handler)
    print("api ready on port", args.port, flush=True)
    server.serve_forever()

if __name__ == "__main__":
    main()
