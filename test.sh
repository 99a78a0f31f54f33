#!/usr/bin/env bash
# Starts the site with ./start.sh, runs tests/Tickets.Tests against it, stops the site and exits
# with the tests' status.
cd "$(dirname "$0")"
log=$(mktemp)
./start.sh >"$log" 2>&1 &
site=$!
until curl -sf -o /dev/null http://127.0.0.1:8080/Admin/TicketsAdmin/AdminDashboard; do
    if ! kill -0 $site 2>/dev/null; then
        cat "$log"
        exit 1
    fi
    sleep 2
done
dotnet test tests/Tickets.Tests -nologo
status=$?
kill $site
wait $site
exit $status
