@echo off
copy %\LOGIC.DBF %\LOGIC?.DBF
exit
