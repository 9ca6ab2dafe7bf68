#!/usr/bin/env python3
"""Stand-in for the device, not the device itself: plays it on a pseudo-terminal.

It follows the protocol written at the top of Programmer (ProgJalsavo/Programmer.cs):
frames STX CMD LEN DATA CHK (CHK = XOR of CMD, LEN and DATA), commands I, S, W, L, R, answered
with a frame of the same command or NAK. It keeps in memory what it is sent (programming 'P',
voice messages 'M', images '1'..'5') and gives it back on a read.

    python3 stubs/dispositivo.py --porta /dev/ttyUSB0 [--nome JALSAVO] [--versione 1.0] [--muto] [--corto]
    python3 stubs/dispositivo.py --porta /dev/ttyUSB0 --nome AMICAWEB --udp 5200

--porta   where the pseudo-terminal is linked (Mono lists /dev/ttyS*, ttyUSB*, ttyACM*)
--nome    the device name it answers to 'I' (the program's ProductName: JALSAVO)
--muto    reads and never answers (the program then times out)
--corto   answers every read one byte short (a faulty device)
--udp     as the AMICAWEB device: starts with its factory network settings in 'P' (the 132-byte
          image of Embedded_Prog_AmicaWEB's DataProgramming) and answers the LAN search
          ("AMICAWEB?" on this UDP port, 127.0.0.1 only) by sending 'P' to the asker's address at
          the outbound port (MyUDPoPort, bytes 42-43 of 'P')
It prints "pronto" once the link is in place, and removes the link when it is stopped.
"""
import argparse
import os
import pty
import select
import signal
import socket
import sys
import tty

STX, NAK = 0x02, 0x15


def checksum(data):
    c = 0
    for b in data:
        c ^= b
    return c


def frame(cmd, data=b""):
    body = bytes([cmd, len(data)]) + bytes(data)
    return bytes([STX]) + body + bytes([checksum(body)])


class Dispositivo:
    def __init__(self, nome, versione, corto=False):
        self.nome = nome
        self.versione = versione
        self.corto = corto
        self.aree = {}

    def rispondi(self, cmd, data):
        """The reply to one valid frame."""
        c = chr(cmd)
        if c == "I":
            return frame(cmd, (self.nome + "\0" + self.versione).encode("ascii"))
        if c == "S" and len(data) == 5:
            self.aree[data[0]] = bytearray()
            return frame(cmd)
        if c == "W" and len(data) >= 5:
            area = self.aree.setdefault(data[0], bytearray())
            offset = int.from_bytes(data[1:5], "little")
            if offset > len(area):
                return bytes([NAK])
            area[offset:offset + len(data) - 5] = data[5:]
            return frame(cmd)
        if c == "L" and len(data) == 1:
            return frame(cmd, len(self.aree.get(data[0], b"")).to_bytes(4, "little"))
        if c == "R" and len(data) == 6:
            offset = int.from_bytes(data[1:5], "little")
            return frame(cmd, bytes(self.aree.get(data[0], b"")[offset:offset + data[5] - self.corto]))
        return bytes([NAK])

    def elabora(self, buf):
        """Consumes the complete frames at the start of buf; returns (replies, rest)."""
        out = b""
        while buf:
            if buf[0] != STX:
                buf = buf[1:]
                continue
            if len(buf) < 4 or len(buf) < buf[2] + 4:
                break
            n = buf[2]
            body, chk = buf[1:3 + n], buf[3 + n]
            buf = buf[4 + n:]
            out += self.rispondi(body[0], body[2:]) if checksum(body) == chk else bytes([NAK])
        return out, buf


def fabbrica():
    """The AMICAWEB device's factory settings, as Embedded_Prog_AmicaWEB's DataProgramming lays them out."""
    def testo(t, n):
        return t.encode("ascii").ljust(n, b"\0")

    def ip(t):
        return bytes(int(x) for x in t.split("."))

    def porta(n):
        return n.to_bytes(2, "little")

    return (testo("AMICAWEB", 16) + ip("192.168.1.25") + porta(80) + ip("255.255.255.0")
            + ip("192.168.1.1") + ip("192.168.1.1") + ip("0.0.0.0") + porta(5000) + porta(5200)
            + porta(5201) + b"\0" + porta(5001) + testo("", 16) + testo("", 16) + testo("", 51)
            + porta(5002))


def main():
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--porta", default="/dev/ttyUSB0")
    ap.add_argument("--nome", default="JALSAVO")
    ap.add_argument("--versione", default="1.0")
    ap.add_argument("--muto", action="store_true")
    ap.add_argument("--corto", action="store_true")
    ap.add_argument("--udp", type=int, default=0)
    args = ap.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.porta):
        os.remove(args.porta)
    os.symlink(os.ttyname(slave), args.porta)

    def fine(*_):
        if os.path.islink(args.porta):
            os.remove(args.porta)
        sys.exit(0)

    signal.signal(signal.SIGTERM, fine)
    signal.signal(signal.SIGINT, fine)
    print("pronto", flush=True)

    dispositivo = Dispositivo(args.nome, args.versione, args.corto)
    ascolto = [master]
    if args.udp:
        dispositivo.aree[ord("P")] = bytearray(fabbrica())
        udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        udp.bind(("127.0.0.1", args.udp))
        ascolto.append(udp)
    buf = b""
    while True:
        pronti = select.select(ascolto, [], [])[0]
        if args.udp and udp in pronti:
            richiesta, mittente = udp.recvfrom(512)
            impostazioni = bytes(dispositivo.aree.get(ord("P"), b""))
            if richiesta == b"AMICAWEB?" and len(impostazioni) == 132:
                udp.sendto(impostazioni, (mittente[0], int.from_bytes(impostazioni[42:44], "little")))
        if master not in pronti:
            continue
        buf += os.read(master, 4096)
        if args.muto:
            buf = b""
            continue
        out, buf = dispositivo.elabora(buf)
        if out:
            os.write(master, out)


if __name__ == "__main__":
    main()
