// Stand-in for AForge.Genetic (not served): a small genetic algorithm with the members the map
// label placement calls. Each epoch adds crossover children and mutants to the population,
// evaluates them, and the selection method cuts the population back to its size; the fittest
// chromosome is kept as BestChromosome.
using System;
using System.Collections.Generic;

namespace AForge.Genetic
{
    public interface IFitnessFunction
    {
        double Evaluate(IChromosome chromosome);
    }

    public interface IChromosome : IComparable
    {
        double Fitness { get; }
        void Generate();
        IChromosome CreateNew();
        IChromosome Clone();
        void Mutate();
        void Crossover(IChromosome pair);
        void Evaluate(IFitnessFunction function);
    }

    public interface ISelectionMethod
    {
        void ApplySelection(List<IChromosome> chromosomes, int size);
    }

    // Keeps the fittest chromosomes.
    public class EliteSelection : ISelectionMethod
    {
        public void ApplySelection(List<IChromosome> chromosomes, int size)
        {
            chromosomes.Sort();
            if (chromosomes.Count > size)
                chromosomes.RemoveRange(size, chromosomes.Count - size);
        }
    }

    // An array of genes, each in 0..maxValue.
    public class ShortArrayChromosome : IChromosome
    {
        protected static Random rand = new Random();

        protected int length;
        protected int maxValue;
        protected ushort[] val;
        protected double fitness;

        public ShortArrayChromosome(int length, int maxValue)
        {
            this.length = length;
            this.maxValue = maxValue;
            val = new ushort[length];
            Generate();
        }

        protected ShortArrayChromosome(ShortArrayChromosome source)
        {
            length = source.length;
            maxValue = source.maxValue;
            val = (ushort[])source.val.Clone();
            fitness = source.fitness;
        }

        public ushort[] Value { get { return val; } }

        public double Fitness { get { return fitness; } }

        public virtual void Generate()
        {
            for (int i = 0; i < length; i++)
                val[i] = (ushort)rand.Next(maxValue + 1);
        }

        public virtual IChromosome CreateNew()
        {
            return new ShortArrayChromosome(length, maxValue);
        }

        public virtual IChromosome Clone()
        {
            return new ShortArrayChromosome(this);
        }

        public virtual void Mutate()
        {
            val[rand.Next(length)] = (ushort)rand.Next(maxValue + 1);
        }

        // One-point crossover: the genes after a random point are swapped with the pair's.
        public virtual void Crossover(IChromosome pair)
        {
            ShortArrayChromosome p = pair as ShortArrayChromosome;
            if (p == null || p.length != length || length < 2) return;
            int point = rand.Next(1, length);
            for (int i = point; i < length; i++)
            {
                ushort gene = val[i];
                val[i] = p.val[i];
                p.val[i] = gene;
            }
        }

        public void Evaluate(IFitnessFunction function)
        {
            fitness = function.Evaluate(this);
        }

        // Sorts the fittest first.
        public int CompareTo(object o)
        {
            return ((IChromosome)o).Fitness.CompareTo(fitness);
        }

        public override string ToString()
        {
            return string.Join(" ", Array.ConvertAll(val, v => v.ToString()));
        }
    }

    public class Population
    {
        static readonly Random rand = new Random();

        readonly List<IChromosome> population = new List<IChromosome>();
        readonly int size;
        readonly IFitnessFunction fitnessFunction;
        readonly ISelectionMethod selectionMethod;

        public Population(int size, IChromosome ancestor, IFitnessFunction fitnessFunction, ISelectionMethod selectionMethod)
        {
            this.size = size;
            this.fitnessFunction = fitnessFunction;
            this.selectionMethod = selectionMethod;
            CrossoverRate = 0.75;
            MutationRate = 0.1;

            ancestor.Evaluate(fitnessFunction);
            population.Add(ancestor.Clone());
            for (int i = 1; i < size; i++)
            {
                IChromosome c = ancestor.CreateNew();
                c.Evaluate(fitnessFunction);
                population.Add(c);
            }
            FindBest();
        }

        public double CrossoverRate { get; set; }

        public double MutationRate { get; set; }

        public IChromosome BestChromosome { get; private set; }

        public void RunEpoch()
        {
            for (int i = 1; i < size; i += 2)
            {
                if (rand.NextDouble() > CrossoverRate) continue;
                IChromosome first = population[i - 1].Clone();
                IChromosome second = population[i].Clone();
                first.Crossover(second);
                first.Evaluate(fitnessFunction);
                second.Evaluate(fitnessFunction);
                population.Add(first);
                population.Add(second);
            }
            for (int i = 0; i < size; i++)
            {
                if (rand.NextDouble() > MutationRate) continue;
                IChromosome mutant = population[i].Clone();
                mutant.Mutate();
                mutant.Evaluate(fitnessFunction);
                population.Add(mutant);
            }
            selectionMethod.ApplySelection(population, size);
            FindBest();
        }

        void FindBest()
        {
            BestChromosome = population[0];
            foreach (IChromosome c in population)
            {
                if (c.Fitness > BestChromosome.Fitness) BestChromosome = c;
            }
        }
    }
}
