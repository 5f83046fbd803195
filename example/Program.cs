// The start: what Unity does when the game opens, loading its scene.
Scene.Load();
