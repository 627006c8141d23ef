#!/usr/bin/python3
# Stand-in for the FTP servers Broadcastr uploads to: the cloud's FTP server and the users'
# destination FTP servers (team site, radio partner, ...). One pyftpdlib server on
# 127.0.0.1 serves every account in the data file's <FtpAccounts>. Each account's home is
# <workDir>/ftp/<user>/, which holds the folders that the data file's destinations name.
# Needs Debian's python3-pyftpdlib, so run it with /usr/bin/python3.
# Usage: /usr/bin/python3 ftpserver.py <dataFile> <workDir> [port=21]
import os
import sys
import xml.etree.ElementTree as ET

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import ThreadedFTPServer

data_file, work_dir = sys.argv[1], sys.argv[2]
port = int(sys.argv[3]) if len(sys.argv) > 3 else 21
data = ET.parse(data_file).getroot()

authorizer = DummyAuthorizer()
homes = {}
for account in data.iter("Account"):
    user = account.get("user")
    homes[user] = os.path.join(os.path.abspath(work_dir), "ftp", user)
    os.makedirs(homes[user], exist_ok=True)
    authorizer.add_user(user, account.get("password"), homes[user], perm="elradfmwMT")

for dest in data.iter("Destination"):
    user, folder = dest.findtext("User"), (dest.findtext("Folder") or "").strip("/")
    if user in homes and folder:
        os.makedirs(os.path.join(homes[user], folder), exist_ok=True)

FTPHandler.authorizer = authorizer
FTPHandler.passive_ports = range(30000, 30050)
FTPHandler.permit_privileged_ports = False
# A thread per session: with the single-threaded FTPServer, passive uploads from Mono clients
# stalled now and then.
server = ThreadedFTPServer(("127.0.0.1", port), FTPHandler)
print("FTP stand-in on 127.0.0.1:%d, accounts: %s" % (port, ", ".join(sorted(homes))), flush=True)
server.serve_forever()
