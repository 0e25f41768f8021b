#:project ../src/LoggingErrorMessage.csproj

// Usage: dotnet run example/Example.cs -- FOLDER NAME MODULE MESSAGE
Console.WriteLine(LoggingErrorMessage.LoggingErrorMessage.WriteErrorLog(args[0], args[1], args[2], args[3]));
