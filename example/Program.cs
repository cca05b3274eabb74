/*
 * Builds a service container whose store client points at the URL in the first command-line
 * argument. It prints every store with its users' names, then fetches the first listed store by
 * its id and prints its name and coordinate. Finally it fills a Person's sign-ups by ID card
 * number for 2026 and prints each one.
 */
using Microsoft.Extensions.DependencyInjection;
using RALNOZA.Store.Client;
using System;
using System.Linq;

// args[0] must be present, or this line throws before any call is made.
var provider = new ServiceCollection().AddAlStoreClient(o => o.Url = args[0]).BuildServiceProvider();
var client = provider.GetRequiredService<AlStoreClient>();

var stores = await client.GetStoreUserList();
foreach (var store in stores)
    Console.WriteLine($"{store.Name}: {string.Join(", ", store.Users.Select(u => u.Name))}");

// stores[0] needs at least one store, and Single throws unless the lookup returns exactly one
// store for that id.
var first = (await client.GetStoreAsync(new[] { stores[0].StoreId })).Single().StoreInfo;
Console.WriteLine($"{first.Name} lies at {first.Coordinate}");

// SignUps starts out null and is filled by the next call.
var person = new Person { IdCardNo = "31010119900101123x" };
await client.SetSignUpByIdCardNoAsync(new[] { person }, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));
foreach (var signUp in person.SignUps)
    Console.WriteLine($"{signUp.Name} signed up for {signUp.CustomerName} on {signUp.CreationTime:yyyy-MM-dd}");

/// <summary>
/// Implementing ISignUp and IIdCard lets SetSignUpByIdCardNoAsync read IdCardNo from this object
/// and write the matching records into SignUps.
/// </summary>
class Person : ISignUp, IIdCard
{
    public Guid? SignUpId { get; set; }
    public SignUpEntity SignUp { get; set; }
    public SignUpEntity[] SignUps { get; set; }
    public string IdCardNo { get; set; }
}
