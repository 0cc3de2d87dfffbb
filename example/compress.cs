/*
 * Passes the first command-line argument to compress_mdb from the referenced project.
 */
#:project ../src/apmdb.csproj
new apmdb.apmdb().compress_mdb(args[0]);
