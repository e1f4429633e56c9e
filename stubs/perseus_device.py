#!/usr/bin/env python3
"""Stand-in for the Perseus device (a four-port selector), written for this suite.

It opens a pseudo-terminal and links it as the first free /dev/ttyUSB<n>, a name that Mono's
SerialPort.GetPortNames lists, and prints that name as its first line. It answers the Perseus
commands as a G2 (19200 baud) or, with --g3, as a G3 (115200 baud), only when the program has
set the line to its speed. With --tcp the G3 also listens on 127.0.0.1 (port 10001 unless
given). A line on its input naming a port (1-4) turns the selector there, as a hand on the device
would; the device then reports the new port to the connected program.

  python3 stubs/perseus_device.py                 # G2 on a serial port
  python3 stubs/perseus_device.py --g3 --tcp      # G3 on a serial port and on 127.0.0.1:10001

Programs that open the port run with LD_PRELOAD=bin/ptyserial.so (see ptyserial.c).
"""
import argparse
import os
import select
import signal
import socket
import sys
import termios
import tty


class Perseus:
    def __init__(self, g3):
        self.g3 = g3
        self.port = 1
        self.firmware = "V=3.02" if g3 else "V=2.10"

    def answer(self, command):
        """The reply line to one command line, or None for no reply."""
        if command == "RR0000":
            return "!"
        if command == "RV0000":
            return self.firmware
        if command == "RX0000":
            return "P=%d" % self.port
        if command.startswith("RP000") and command[5:] in ("1", "2", "3", "4"):
            self.port = int(command[5:])
            return "P=%d" % self.port
        if command == "<H123GETCFG>" and self.g3:
            return "<!23 PERSEUS G3>"
        return "E"


def main():
    parser = argparse.ArgumentParser(description="Perseus device stand-in")
    parser.add_argument("--g3", action="store_true", help="answer as a G3 (115200 baud)")
    parser.add_argument("--tcp", nargs="?", const=10001, type=int, metavar="PORT",
                        help="also listen on 127.0.0.1:PORT as a G3 on the network")
    args = parser.parse_args()
    device = Perseus(args.g3 or args.tcp is not None)
    speed = termios.B115200 if device.g3 else termios.B19200

    master, slave = os.openpty()
    tty.setraw(slave)
    n = 0
    while os.path.lexists("/dev/ttyUSB%d" % n):
        n += 1
    link = "/dev/ttyUSB%d" % n
    os.symlink(os.ttyname(slave), link)

    def stop(*_):
        if os.path.islink(link):
            os.unlink(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    listener = None
    if args.tcp is not None:
        listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        listener.bind(("127.0.0.1", args.tcp))
        listener.listen(4)
    print(link, flush=True)

    clients = {}          # socket -> bytes received but not yet a whole line
    serial_buffer = b""
    inputs_open = True

    def report():
        line = ("P=%d\n" % device.port).encode()
        os.write(master, line)
        for client in list(clients):
            client.sendall(line)

    try:
        while True:
            watched = [master] + list(clients) + ([listener] if listener else []) + ([sys.stdin] if inputs_open else [])
            ready, _, _ = select.select(watched, [], [])
            for source in ready:
                if source is master:
                    serial_buffer += os.read(master, 1024)
                    *lines, serial_buffer = serial_buffer.split(b"\n")
                    for line in lines:
                        reply = device.answer(line.decode(errors="replace").strip())
                        # A reply only reaches a program whose line runs at the device's speed.
                        if reply is not None and termios.tcgetattr(slave)[5] == speed:
                            os.write(master, (reply + "\n").encode())
                elif source is listener:
                    client, _ = listener.accept()
                    clients[client] = b""
                elif source is sys.stdin:
                    text = sys.stdin.readline()
                    if not text:
                        inputs_open = False
                    elif text.strip() in ("1", "2", "3", "4"):
                        device.port = int(text.strip())
                        report()
                else:
                    data = source.recv(1024)
                    if not data:
                        del clients[source]
                        source.close()
                        continue
                    *lines, clients[source] = (clients[source] + data).split(b"\n")
                    for line in lines:
                        reply = device.answer(line.decode(errors="replace").strip())
                        if reply is not None:
                            source.sendall((reply + "\n").encode())
    finally:
        if os.path.islink(link):
            os.unlink(link)


if __name__ == "__main__":
    main()
