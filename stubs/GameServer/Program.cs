// Stands in for the game's web server: every path answers index.php?action=... (action and values
// from the query or the posted form) from what the game posted before; any *.png path answers a blank PNG.
var app = WebApplication.CreateBuilder(args).Build();
var store = new GameStore();
app.Map("{**path}", async (HttpRequest req) =>
{
	if (req.Path.Value.EndsWith(".png")) return Results.Bytes(GameStore.BlankPng, "image/png");
	var form = req.HasFormContentType ? await req.ReadFormAsync() : null;
	string Field(string key) => form != null && form.ContainsKey(key) ? form[key].ToString() : req.Query.ContainsKey(key) ? req.Query[key].ToString() : null;
	return Results.Text(store.Answer(Field("action"), Field, "http://" + req.Host + "/image/"), "application/json");
});
app.Run();
