#!/usr/bin/env python3
"""Stand-in for a GSM phone on a serial line, for LORMEREL's phonebook jobs.

It opens a pseudo-terminal, links it at a name that Mono's SerialPort.GetPortNames lists
(default /dev/ttyUSB_GSM, which needs root) and answers the AT commands LORMEREL sends from the
SIM ("SM") and phone-memory ("ME") phonebooks of a JSON file, which it writes back after each
AT+CPBW. File format: {"SM": {"1": ["07123456", 129, "Awa"], ...}, "ME": {...}}.

    python3 stubs/gsm_modem/gsm_modem.py PHONEBOOK.json [--link /dev/ttyUSB_GSM]

Mono 6.8 cannot open a pseudo-terminal on kernels from 5.13 on: run the program with
LD_PRELOAD=stubs/gsm_modem/libptyline.so (see ptyline.c).
"""
import argparse, json, os, pty, re, signal, sys, tty

TAILLES = {"SM": 250, "ME": 1000}

def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("phonebook")
    parser.add_argument("--link", default="/dev/ttyUSB_GSM")
    args = parser.parse_args()
    with open(args.phonebook, encoding="utf-8") as f:
        books = json.load(f)
    for name in TAILLES:
        books.setdefault(name, {})

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)

    def stop(*_):
        if os.path.islink(args.link):
            os.remove(args.link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("modem ready on", args.link, flush=True)

    current = "SM"
    buffer = ""
    while True:
        buffer += os.read(master, 4096).decode("utf-8", "replace")
        while re.search(r"[\r\n]", buffer):
            line, buffer = re.split(r"[\r\n]", buffer, 1)
            line = line.strip()
            if not line:
                continue
            lines, current = answer(line, books, current, args.phonebook)
            os.write(master, "".join("\r\n" + l + "\r\n" for l in lines).encode("utf-8"))

def answer(command, books, current, path):
    """Returns the answer lines to one command and the phonebook selected after it."""
    command_upper = command.upper()
    if command_upper == "AT":
        return ["OK"], current
    m = re.fullmatch(r'AT\+CPBS="(\w+)"', command, re.I)
    if m:
        if m.group(1).upper() not in TAILLES:
            return ["+CME ERROR: 3"], current
        return ["OK"], m.group(1).upper()
    if command_upper == "AT+CPBS?":
        return ['+CPBS: "%s",%d,%d' % (current, len(books[current]), TAILLES[current]), "OK"], current
    m = re.fullmatch(r"AT\+CPBR=(\d+)(?:,(\d+))?", command, re.I)
    if m:
        first = int(m.group(1))
        last = int(m.group(2) or first)
        entries = sorted((int(i), e) for i, e in books[current].items() if first <= int(i) <= last)
        return ['+CPBR: %d,"%s",%d,"%s"' % (i, e[0], e[1], e[2]) for i, e in entries] + ["OK"], current
    m = re.fullmatch(r'AT\+CPBW=(\d+)(?:,"([^"]*)",(\d+),"([^"]*)")?', command, re.I)
    if m:
        index = int(m.group(1))
        if not 1 <= index <= TAILLES[current]:
            return ["+CME ERROR: 21"], current
        if m.group(2) is None:
            books[current].pop(str(index), None)
        else:
            books[current][str(index)] = [m.group(2), int(m.group(3)), m.group(4)]
        with open(path, "w", encoding="utf-8") as f:
            json.dump(books, f, ensure_ascii=False, indent=1)
        return ["OK"], current
    return ["ERROR"], current

if __name__ == "__main__":
    main()
