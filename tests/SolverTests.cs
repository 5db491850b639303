// Решатель Cubik.Cub в том порядке фаз, в каком его ведёт FromCub_In_Alg.Sbor
using Cubik;
using Xunit;

public class SolverTests
{
    static bool Solve(Cub cub)
    {
        // && stops at the first phase that returns false, so Solve is true only when all eight
        // phases succeed.
        return cub.Krest_White() && cub.Side_first() && cub.White_side() && cub.Two_line()
            && cub.Krest_Yellow() && cub.Yellow_side() && cub.Yellow_side_on_side() && cub.Yellow_side_on_angle();
    }

    [Fact]
    public void MovesInDataSolveTheScrambledCube()
    {
        Cub cub = Play.Scrambled();
        // The faces are cloned before solving, because Solve changes cub.
        Cub copy = new Cub();
        for (int f = 0; f < 6; f++)
            copy.storona[f] = (int[,])cub.storona[f].Clone();
        Assert.True(Solve(cub));
        Assert.NotEmpty(cub.Data);
        foreach (string move in cub.Data)
            for (int i = 0; i < (move.EndsWith("по") ? 1 : 3); i++)
                copy.TurnPoCh("WGRBOY".IndexOf(move[0]), false);
        for (int f = 0; f < 6; f++)
            foreach (int colour in copy.storona[f])
                Assert.Equal(f, colour);
    }

    [Fact]
    public void WhiteEdgeFlippedOppositeTheGapGoesInWithThreeTurns()
    {
        Cub cub = new Cub();
        cub.TurnPoCh(1, false);
        cub.TurnPoCh(0, false);
        cub.TurnPoCh(4, false);
        Assert.True(cub.Krest_White());
        Assert.Equal(new[] { "Oпр", "Wпр", "Gпр" }, cub.Data);
    }

    [Fact]
    public void InputCheckWantsNineStickersOfEachColour()
    {
        Cub cub = new Cub();
        // A new Cub passes the check. Setting one sticker to 1 or -1 makes it fail.
        Assert.True(cub.proverka_vvoda());
        cub.storona[0][0, 0] = 1;
        Assert.False(cub.proverka_vvoda());
        cub.storona[0][0, 0] = -1;
        Assert.False(cub.proverka_vvoda());
    }

    [Fact]
    public void CubeWithAFlippedEdgeMakesAPhaseGiveUp()
    {
        Cub cub = new Cub();
        // Swapping two stickers keeps nine of each colour, so the input check passes while a phase
        // fails.
        cub.storona[0][0, 1] = 3;
        cub.storona[3][0, 1] = 0;
        Assert.True(cub.proverka_vvoda());
        Assert.False(Solve(cub));
    }
}
