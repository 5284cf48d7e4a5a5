#!/usr/bin/env python3
# Makes the program's SQLite database (Database/RENRATIAFullData.dll) from schema.sql and seed.sql,
# when it is missing or older than them. Usage: makedb.py <database file>
import os, sqlite3, sys

here = os.path.dirname(os.path.abspath(__file__))
sources = [os.path.join(here, n) for n in ('schema.sql', 'seed.sql')]
target = sys.argv[1]
if os.path.exists(target) and all(os.path.getmtime(target) >= os.path.getmtime(s) for s in sources):
    sys.exit(0)
os.makedirs(os.path.dirname(os.path.abspath(target)), exist_ok=True)
if os.path.exists(target):
    os.remove(target)
con = sqlite3.connect(target)
for s in sources:
    with open(s, encoding='utf-8') as f:
        con.executescript(f.read())
con.commit()
con.close()
