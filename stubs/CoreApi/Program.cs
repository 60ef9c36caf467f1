// Stand-in for the Core API server. Start: dotnet run --project stubs/CoreApi -- --urls http://127.0.0.1:5080
CoreApi.CoreApiServer.Create(args).Run();
