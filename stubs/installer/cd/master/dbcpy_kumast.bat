@echo off
rem ‹Œ¢‘ã‚Ìku_maste.dbf‚ğc‚·
copy %\KU_MASTE.DBF %\KU_MAST?.DBF
exit
