// Stand-in for SimpleJSON: the namespace only. Battle2DManager.cs imports it and uses none of its types.
namespace SimpleJSON { }
