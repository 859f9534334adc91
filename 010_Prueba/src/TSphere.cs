/// <summary>
/// Holds one sphere's position, velocity and color, and advances it by its velocity on each Move,
/// bouncing on each axis at ±maxpos.
/// </summary>
class TSphere { 
    private float maxpos;
    private float speed;
    private float[] pos = new float[3];
    private float[] dir = new float[3];
    private float[] color = new float[3];
    public TSphere(float maxpos, float speed) { 
        this.maxpos = maxpos;
        this.speed = speed;
        // With maxpos 5, Next() % 5 - 2.5 puts each starting coordinate between -2.5 and 1.5.
        pos[0] = ran.Next() % (int)maxpos - maxpos / 2.0f;
        pos[1] = ran.Next() % (int)maxpos - maxpos / 2.0f;
        pos[2] = ran.Next() % (int)maxpos - maxpos / 2.0f;
        dir[0] = (float)ran.NextDouble();
        dir[1] = (float)ran.NextDouble();
        dir[2] = (float)ran.NextDouble();
        for (int i = 0; i < color.Length; i++)
            color[i] = (ran.Next() % 1001) / 1000.0f;
        // Dividing by the length and then multiplying by speed gives dir a length equal to speed,
        // pointing into the positive octant.
        float mod = (float)System.Math.Sqrt(dir[0] * dir[0] + dir[1] * dir[1] + dir[2] * dir[2]);
        for (int i = 0; i < dir.Length; i++)
            dir[i] /= mod;
        for (int i = 0; i < dir.Length; i++)
            dir[i] *= speed;
    }
    private static System.Random ran = new System.Random();
    public float[] Posv { get { return pos; } }
    public float[] Color { get { return color; } }
    public void Move() { 
        for (int i = 0; i < pos.Length; i++) { 
            // A component reverses only once the position is already past a bound, so a sphere can
            // overshoot by one step: pos 5.2 with dir 0.3 becomes dir -0.3 and pos 4.9.
            dir[i] *= ((pos[i] >= -maxpos) && (pos[i] <= (maxpos)) ? 1 : -1);
            pos[i] += dir[i];
        }
    }
    public void Talk() { 
        for (int i = 0; i < dir.Length; i++)
            System.Console.Write("dir[{0}]= {1};", i, dir[i]);
        System.Console.WriteLine();
        for (int i = 0; i < pos.Length; i++)
            System.Console.Write("pos[{0}]= {1};", i, pos[i]);
        System.Console.WriteLine();
    }
    public void ModifySpeed(float inc) { 
        // Scaling by new/old speed keeps dir's length equal to speed; for example, 0.2 plus 0.1
        // scales it by 1.5.
        float redux = (speed + inc) / speed;
        speed += inc;
        for (int i = 0; i < dir.Length; i++)
            dir[i] *= redux;
    }
}
