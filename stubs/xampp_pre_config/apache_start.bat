#!/bin/sh
# Stand-in for the bundle's apache_start.bat: starts the httpd stand-in (stubs/StandIn), which serves htdocs.
exec mono "$(dirname "$0")/apache/bin/httpd.exe"
