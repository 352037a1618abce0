#!/bin/sh
# Stand-in for the disc utility's tray process (a Windows program): runs a copy of /bin/sleep
# named AnyDVDtray, the process name ExecutionTool looks for, until it is ended.
dir=$(mktemp -d)
cp /bin/sleep "$dir/AnyDVDtray"
cd "$dir" && ./AnyDVDtray "${1:-600}"
rm -rf "$dir"
