using UnityEngine;
using Xunit;

public class ObjectPoolTests {
	public ObjectPoolTests() {
		EngineLoop.Reset();
	}

	[Fact]
	public void PoolPreCreatesReusesAndTakesBack() {
		GameObject parent = new GameObject("Grid");
		GameObject prefab = new GameObject("Item");
		UObjectPool pool = new UObjectPool();

		// Init makes all 3 items up front, as inactive children.
		pool.Init(parent, prefab, 3);
		Assert.Equal(3, parent.transform.childCount);
		for (int i = 0; i < 3; i++)
			Assert.False(parent.transform.GetChild(i).gameObject.activeSelf);

		GameObject first = pool.AllocItem();
		// Items are handed out in child order.
		Assert.Same(parent.transform.GetChild(0).gameObject, first);
		Assert.True(first.activeSelf);

		// Freeing null is ignored.
		pool.FreeItem(null);
		pool.FreeItem(first);
		Assert.False(first.activeSelf);
		// Realloc reactivates a freed item without using up a new child, so the next two allocs
		// are children 1 and 2.
		pool.ReallocItem(first);
		Assert.True(first.activeSelf);
		Assert.Same(parent.transform.GetChild(1).gameObject, pool.AllocItem());
		Assert.Same(parent.transform.GetChild(2).gameObject, pool.AllocItem());
		// Past the 3 made up front, an alloc grows the parent to 4 children.
		Assert.Equal(4, pool.AllocItem().transform.parent.childCount);
	}
}
