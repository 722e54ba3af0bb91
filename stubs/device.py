#!/usr/bin/env python3
"""Stand-in for the USB programming adapter and the encoder behind it, used only off Windows.

Run it in the directory the program starts from:  python3 stubs/device.py DEVICE_FILE
It opens a pseudo-terminal, links ELTRAPRG to it and COM7 to ELTRAPRG (the WMI stand-in lists
COM7, with the adapter id in its DeviceID) and answers the program's 38-char frames there:
'V' with the firmware version, 'S' with each channel's W and R slots done on the encoder's
memory, 'G' with nothing. DEVICE_FILE holds, in hex, the firmware version, the device's password
and the starting bytes of both memory pages:
    version 01 02 0F
    password 00 00 00 00 00 00 00
    page0 <16 bytes>
    page1 <16 bytes>
Register 22 selects the page that addresses 0-15 reach; writes there land only after the unlock
key (16 = 171) and the device's password (24-30) were written. Each store (20 = 161) writes the
pages back to DEVICE_FILE.
"""
import os
import pty
import signal
import sys
import tty

KEYS = ("version", "password", "page0", "page1")


def load(path):
    with open(path) as f:
        return {line.split()[0]: [int(b, 16) for b in line.split()[1:]] for line in f if line.strip()}


def save(path, device):
    with open(path, "w") as f:
        f.writelines(key + " " + " ".join("%02X" % b for b in device[key]) + "\n" for key in KEYS)


class Encoder:
    def __init__(self, path):
        self.path = path
        self.device = load(path)
        self.registers = [0] * 256

    def page(self):
        return self.device["page1" if self.registers[22] == 1 else "page0"]

    def unlocked(self):
        return self.registers[16] == 171 and self.registers[24:31] == self.device["password"]

    def read(self, address):
        return self.page()[address] if address < 16 else self.registers[address]

    def write(self, address, value):
        if address >= 16:
            self.registers[address] = value
            if address == 20 and value == 161:
                save(self.path, self.device)
        elif self.unlocked():
            self.page()[address] = value

    def answer(self, frame):
        """Reply to one frame ('>', type, two 17-char channel blocks, '<'), or None."""
        if frame[1] == "V":
            return frame[:5] + "".join("%02X" % b for b in self.device["version"]) + frame[11:36] + "<\r\n"
        if frame[1] != "S":
            return None
        reply = list(frame[:36])
        for block in (2, 19):
            if frame[block] != "Y":
                continue
            for slot in range(block + 2, block + 2 + 5 * int(frame[block + 1], 16), 5):
                address = int(frame[slot + 1:slot + 3], 16)
                if frame[slot] == "W":
                    self.write(address, int(frame[slot + 3:slot + 5], 16))
                elif frame[slot] == "R":
                    reply[slot + 3:slot + 5] = "%02X" % self.read(address)
        return "".join(reply) + "<\r\n"


def main():
    encoder = Encoder(sys.argv[1])
    master, slave = pty.openpty()
    tty.setraw(slave)
    os.symlink(os.ttyname(slave), "ELTRAPRG")
    os.symlink("ELTRAPRG", "COM7")

    def stop(*_):
        for link in ("COM7", "ELTRAPRG"):
            os.remove(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    pending = ""
    while True:
        pending += os.read(master, 1024).decode("latin-1")
        while "\r" in pending:
            frame, pending = pending.split("\r", 1)
            frame = frame[frame.rfind(">"):]
            reply = encoder.answer(frame) if len(frame) == 37 else None
            if reply:
                os.write(master, reply.encode("latin-1"))


if __name__ == "__main__":
    main()
