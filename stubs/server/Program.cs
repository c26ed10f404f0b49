// Stand-in for the tournament server (http://cup-server.example/api/communication/...) that the
// app's CommunicationManager talks to. Usage:
//   dotnet run --project stubs/server -- --urls http://127.0.0.1:5080 [--data path/to/data.json]
TournamentServer.ServerApp.Create(args).Run();
