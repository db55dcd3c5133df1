// Starts the replacement of the cross-promotion server on loopback: dotnet run --project stubs/CrossPromotionServer -- PORT
using System;
using System.Threading;

public static class Program
{
	public static void Main(string[] args)
	{
		using (var server = new PromotionServer(AppContext.BaseDirectory, int.Parse(args[0])))
		{
			Console.WriteLine("Cross-promotion server on http://127.0.0.1:" + server.port + "/");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
