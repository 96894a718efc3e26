// Stand-in for DOTween: the namespace that the 2D battle's files import (they call none of its members).
namespace DG.Tweening { }
