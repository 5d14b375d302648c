-- Only in the update on the server.
return "new cards this week"
