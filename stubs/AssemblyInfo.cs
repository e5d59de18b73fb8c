// Marks the stubs assembly; each component stands in its own subfolder (see README.md).
