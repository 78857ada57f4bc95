/// <summary>Where a cell lies by the walls it keeps; Block sets it and picks the prop array by it.</summary>
public enum Block_E_Tipusok { Fullos, Sarok, Fojosoban, falnal, beugro }

/// <summary>Which way a cell's prop faces: Elore 0, Jobra 90, Hatra 180, Balra 270 degrees.</summary>
public enum Block_Orientacio { Elore, Hatra, Jobra, Balra }

/// <summary>The kind of space a map's green value gives: corridor, room or cellar.</summary>
public enum Block_Ter_tipus { Fojoso, Szoba, Pince }
